/*
 * The colour gamut as it crosses the boundary, for color.cpp and colourutilities.cpp: red, green,
 * blue and white points of three doubles each, one after the other, laid out as NativeMethods's
 * Gamut and Point3DNative. X and Y are CIE 1931 chromaticity coordinates. See DeviceControl.h.
 */
#pragma once

struct Point3D
{
    double x, y, z;
};

enum GamutPoint { RED, GREEN, BLUE, WHITE };

struct Gamut
{
    Point3D point[4];
};
