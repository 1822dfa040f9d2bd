/*
 * Computes machine positions for stations on an evenly spaced grid, each position given as X, Y, Z
 * and U. GridStations takes three taught points: a base, the end of the first row (horizontal) and
 * the end of the first column (vertical). It splits each span into equal steps and adds whole
 * steps to the base for a given row and column. LineStations and PointStation narrow this to a
 * single row and to a single point. Their setters and getStation hide the base methods with the
 * same names rather than override them, because none of the methods is virtual.
 */
namespace LockScrew.App
{
    public class PlatFormManager
    {
        public struct Point4F
        {
            public double X, Y, Z, U;
            public Point4F(double x = 0, double y = 0, double z = 0, double u = 0)
            {
                X = x;
                Y = y;
                Z = z;
                U = u;
            }
            public override string ToString()
            {
                return string.Format("{0},{1},{2},{3}", X, Y, Z, U);
            }
        }

        public class GridStations
        {
            protected Point4F m_Base = new Point4F();
            protected Point4F m_EndPointHor = new Point4F();
            private Point4F m_EndPointVer = new Point4F();
            private int m_Row = 1;
            private int m_Col = 1;
            public GridStations(int Row, int Col)
            {
                m_Row = Row;
                m_Col = Col;
            }
            public void setBase(Point4F p)
            {
                m_Base = p;
            }
            public void setEndPointHor(Point4F p)
            {
                m_EndPointHor = p;
            }
            public void setEndPointVer(Point4F p)
            {
                m_EndPointVer = p;
            }
            public Point4F getStation(int nRowPos, int nColPos)
            {
                Point4F retp = new Point4F();

                var dp = new double[4] { m_EndPointHor.X - m_Base.X, m_EndPointHor.Y - m_Base.Y, m_EndPointHor.Z - m_Base.Z, m_EndPointHor.U - m_Base.U };

                // Dividing by Col minus 0.999999 instead of Col minus 1 keeps the divisor non-zero
                // for a single column, where column index 0 then cancels the large step. Example:
                // base X 0, end X 40, Col 5 gives a divisor of 4.000001 and a step of about
                // 9.9999975, so column 4 lands near 39.99999, just short of 40.
                double[] dpcol = new double[4] { dp[0] / (m_Col - 0.999999), dp[1] / (m_Col - 0.999999), dp[2] / (m_Col - 0.999999), dp[3] / (m_Col - 0.999999) };

                dp = new double[] { m_EndPointVer.X - m_Base.X, m_EndPointVer.Y - m_Base.Y, m_EndPointVer.Z - m_Base.Z, m_EndPointVer.U - m_Base.U };
                double[] dprow = new double[4] { dp[0] / (m_Row - 0.999999), dp[1] / ((float)(m_Row - 0.999999)), dp[2] / ((float)(m_Row - 0.999999)), dp[3] / ((float)(m_Row - 0.999999)) };

                // Indexes are zero-based. (0,0) returns the base, and (Row-1, Col-1) lands near
                // base plus both spans, which is the fourth corner of the grid.
                retp.X = m_Base.X + (dpcol[0] * nColPos) + (dprow[0] * nRowPos);
                retp.Y = m_Base.Y + (dpcol[1] * nColPos) + (dprow[1] * nRowPos);
                retp.Z = m_Base.Z + (dpcol[2] * nColPos) + (dprow[2] * nRowPos);
                retp.U = m_Base.U + (dpcol[3] * nColPos) + (dprow[3] * nRowPos);

                return retp;
            }
        }

        public class LineStations : GridStations
        {
            /// <summary>
            /// A one-row grid. Only the horizontal end point matters, because the row index passed
            /// below is always 0.
            /// </summary>
            public LineStations(int StationNum) : base(1, StationNum) { }
            public void setBase(Point4F p)
            {
                m_Base = p;
            }
            public void setEndPointHor(Point4F p)
            {
                m_EndPointHor = p;
            }
            public Point4F getStation(int nColPos)
            {
                // Row 0 removes the vertical step, so m_EndPointVer, which this class cannot set,
                // has no effect.
                return getStation(0, nColPos);
            }
        }

        public class PointStation : LineStations
        {
            public PointStation() : base(1) { }
            public void setBase(Point4F p)
            {
                m_Base = p;
            }
            public Point4F getStation(int nColPos)
            {
                // The argument is ignored. With both indexes 0, the result is always the base
                // point.
                return getStation(0, 0);
            }
        }


    }
}
