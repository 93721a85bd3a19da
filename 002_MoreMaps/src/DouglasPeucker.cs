using System;
using System.Collections.Generic;

namespace MoreMaps
{
    /// <summary>
    /// Class implements the Douglas-Peucker algorithm.
    /// </summary>
    public class DouglasPeucker
    {
        /// <summary>
        /// Reduces the number of points in a polyline using the Douglas-Peucker algorithm.
        /// <param name="points">List of points.</param>
        /// <param name="tolerance">Tolerance value measured in points coordinates in geographical degrees.</param>
        /// <param name="fixedPoints">Points at these indexes are not removed even if they are
        /// within tolerance of the line. Can be set to null.</param>
        /// </summary>
        /// 
        public static List<Location> ReducePoints(List<Location> points, double tolerance, List<int> fixedPoints = null)
        {
            // Kept indexes are collected unsorted; sorting afterwards restores path order.
            List<int> indexes = new List<int>();

            // Each span between consecutive fixed indexes is reduced on its own, so every fixed
            // index survives. The fixed indexes must be ascending.
            if (fixedPoints != null && fixedPoints.Count >= 2)
            {
                indexes.Add(fixedPoints[0]);
                for (int i = 1; i < fixedPoints.Count; ++i)
                {
                    indexes.Add(fixedPoints[i]);
                    ReducePoints(points, tolerance, indexes, fixedPoints[i - 1], fixedPoints[i]);
                }
            }
            else
            {
                // Without at least two fixed indexes, only the two endpoints are pinned.
                if (points.Count > 0) indexes.Add(0);
                if (points.Count > 1) indexes.Add(points.Count - 1);
                ReducePoints(points, tolerance, indexes, 0, points.Count - 1);
            }

            indexes.Sort();
            List<Location> reducedPoints = new List<Location>(indexes.Count);
            foreach (int index in indexes)
                reducedPoints.Add(points[index]);
            return reducedPoints;
        }


        private static void ReducePoints(List<Location> points, double tolerance, List<int> indexes, int first, int last)
        {

            // A span with no interior point has nothing to drop.
            if (first + 1 >= last) return;

            double vx = points[first].Longitude - points[last].Longitude;
            double vy = points[first].Latitude - points[last].Latitude;
            double denom = Math.Sqrt(vx * vx + vy * vy);
            double maxdist = 0;
            int maxdistindex = 0;
            for (int i = first + 1; i < last; ++i)
            {
                double wx = points[first].Longitude - points[i].Longitude;
                double wy = points[first].Latitude - points[i].Latitude;
                // Perpendicular distance from point i to the first-last line is the cross product
                // divided by the segment length. With first at (0,0), last at longitude 2,
                // latitude 0, and the point at (1,1), this gives 2 / 2 = 1 degree.
                double dist = Math.Abs(vx * wy - wx * vy) / denom;
                // The strict comparison keeps the earliest of equally distant points.
                if (dist > maxdist)
                {
                    maxdist = dist;
                    maxdistindex = i;
                }
            }

            // The farthest point is kept and both halves are checked again. If it lies within
            // tolerance, every interior point of the span is dropped.
            if (maxdist > tolerance)
            {
                indexes.Add(maxdistindex);
                ReducePoints(points, tolerance, indexes, first, maxdistindex);
                ReducePoints(points, tolerance, indexes, maxdistindex, last);
            }
        }
    }

}
