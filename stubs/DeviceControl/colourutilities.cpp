/*
 * Stands in for the colour utilities of the native device SDK: the common colour gamut of two
 * gamuts. See DeviceControl.h and gamut.h.
 */
#include "DeviceControl.h"
#include "gamut.h"

#include <algorithm>
#include <cmath>
#include <vector>

// Which side of the line from a to b the point p lies: above 0 to the left.
static double side(const Point3D& a, const Point3D& b, const Point3D& p)
{
    return (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);
}

// A gamut's red, green and blue, turning anticlockwise.
static std::vector<Point3D> triangle(const Gamut& gamut)
{
    std::vector<Point3D> corners = { gamut.point[RED], gamut.point[GREEN], gamut.point[BLUE] };
    if (side(corners[0], corners[1], corners[2]) < 0)
        std::swap(corners[1], corners[2]);
    return corners;
}

// The part of the polygon to the left of the line from a to b.
static std::vector<Point3D> clip(const std::vector<Point3D>& polygon, const Point3D& a, const Point3D& b)
{
    std::vector<Point3D> kept;
    for (size_t i = 0; i < polygon.size(); ++i)
    {
        const Point3D& p = polygon[i];
        const Point3D& q = polygon[(i + 1) % polygon.size()];
        double sp = side(a, b, p), sq = side(a, b, q);
        if (sp >= 0)
            kept.push_back(p);
        if ((sp >= 0) != (sq >= 0))
        {
            double t = sp / (sp - sq);
            kept.push_back({ p.x + t * (q.x - p.x), p.y + t * (q.y - p.y), 0 });
        }
    }
    return kept;
}

// The point of the (anticlockwise, convex) polygon nearest to target.
static Point3D nearest(const std::vector<Point3D>& polygon, const Point3D& target)
{
    bool inside = polygon.size() >= 3;
    Point3D best = polygon[0];
    double bestDistance = INFINITY;
    for (size_t i = 0; i < polygon.size(); ++i)
    {
        const Point3D& a = polygon[i];
        const Point3D& b = polygon[(i + 1) % polygon.size()];
        if (side(a, b, target) < 0)
            inside = false;
        double dx = b.x - a.x, dy = b.y - a.y, length = dx * dx + dy * dy;
        double t = (length > 0) ? std::max(0.0, std::min(1.0, ((target.x - a.x) * dx + (target.y - a.y) * dy) / length)) : 0;
        Point3D p = { a.x + t * dx, a.y + t * dy, 0 };
        double distance = std::hypot(p.x - target.x, p.y - target.y);
        if (distance < bestDistance)
        {
            best = p;
            bestDistance = distance;
        }
    }
    return inside ? target : best;
}

/*
 * The gamut common to first and second, into result: each primary is the point that both gamuts
 * can show nearest to the middle of their two primaries (so each lies within both triangles, and
 * two equal gamuts give the same one back), and white lies midway between their whites. Gamuts
 * that do not overlap give the middle points. Z is 1 - X - Y.
 */
DC_EXPORT Gamut* CombineGamut(Gamut* result, Gamut* first, Gamut* second)
{
    std::vector<Point3D> common = triangle(*first), edges = triangle(*second);
    for (size_t i = 0; i < 3 && !common.empty(); ++i)
        common = clip(common, edges[i], edges[(i + 1) % 3]);
    for (int i = 0; i <= WHITE; ++i)
    {
        Point3D middle = { (first->point[i].x + second->point[i].x) / 2, (first->point[i].y + second->point[i].y) / 2, 0 };
        Point3D point = (i == WHITE || common.empty()) ? middle : nearest(common, middle);
        result->point[i] = { point.x, point.y, 1 - point.x - point.y };
    }
    return result;
}
