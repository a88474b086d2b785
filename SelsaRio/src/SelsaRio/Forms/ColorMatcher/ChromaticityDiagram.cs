/*
 * Draws a chromaticity diagram into an M by N grid of packed ARGB pixels indexed [column][row].
 * Compute clears the grid, traces an outline through the points in data.wxy as near-black marker
 * pixels, and records each column's lowest and highest marked row in range. It then colours the
 * span between the two outline crossings on each row, converting that pixel's xy position to RGB
 * against fixed red, green and blue primaries. isInRange reads range, so it reflects the outline
 * only after Compute has run.
 */
using System;
using System.Drawing;

namespace SelsaRio.Forms.ColorMatcher
{
    public class ChromaticityDiagram
    {
        /// <summary>
        /// The primary chromaticities feed xyz2rgb and decide which RGB colour each diagram pixel
        /// receives.
        /// </summary>
        private static float XR = 0.64f, YR = 0.33f;   /* Red Point */
        private static float XG = 0.29f, YG = 0.60f;   /* Green Point */
        private static float XB = 0.15f, YB = 0.06f;   /* Blue Point */
        private static float XW = 0.3127f, YW = 0.3291f;        /* WhitePoint */
        /// <summary>
        /// Exponent applied to each normalised channel before it is scaled to 0 to 255.
        /// </summary>
        private static float GAM = 0.8f;       /* Gamma */

        /// <summary>
        /// The z chromaticity of each primary, for example ZR = 1 - (0.64 + 0.33) = 0.03.
        /// </summary>
        private static float ZR = 1f - (XR + YR);     /* 1 minus Red Chrom */
        private static float ZG = 1f - (XG + YG);     /* 1 minus Green Chrom */
        private static float ZB = 1f - (XB + YB);     /* 1 minus Blue Chrom */
        private static float ZW = 1f - (XW + YW);     /* 1 minus White Chrom */

        /// <summary>
        /// Per column, zero-based [lowest row, highest row] of outline pixels written during
        /// Compute.
        /// </summary>
        private short[][] range;
        /// <summary>
        /// Output of xyz2rgb, passed through fields; Compute reads these right after each call.
        /// </summary>
        private float R, G, B;
        private int M = 300, N = 300;

		/// <summary>
		/// Compute reads wxy entries 0 through 81, so this data needs at least 82 points.
		/// </summary>
		public ChromaticityData data = new ChromaticityData();

		/// <summary>
		/// M and N set the pixel size of the diagram. The grid passed to Compute needs more than M
		/// columns, because the fill pass reads icv[m] with m reaching M.
		/// </summary>
		public ChromaticityDiagram(int m, int n)
        {
			M = m;
			N = n;
            range = new short[m][];
            for (int i = 0; i < m; i++)
            {
                range[i] = new short[2];
            }
        }

		/// <summary>
		/// Computes the non-spectral line of the chromaticity diagram
		/// </summary>
		/// <param name="icv">The image to draw the diagram into. [x][y]</param>
        public void Compute(int[][] icv)
        {
            int i, j, k, M1, N1, m, n;
            int rowPixel = 0;

            // Resets range to the sentinels 10000 and -10000 so the first UpdateRange call sets
            // both bounds. A column with no outline keeps a minimum above its maximum, and
            // isInRange then rejects every row there.
            for (i = 0; i < M; i++)
            {
                range[i][0] = 10000;
                range[i][1] = -10000;
                for (j = 0; j < N; j++)
                    icv[i][j] = 0;
            }

            /* add the non-spectral (connecting) line */
            for (j = 0; j < 81; j++)
            {
				// Maps the point to pixel space and flips y so that row 0 is at the top. For
				// example, y = 0.33 with N = 300 gives row 300 * 0.67 = 201.
				float xlow = M * data.wxy[j].x;
				float xhigh = M * data.wxy[j + 1].x;
				float ylow = N * (1 - data.wxy[j].y);
				float yhigh = N * (1 - data.wxy[j + 1].y);
				float slope = (yhigh - ylow) / (xhigh - xlow);

                // Rounds both x ends to the nearest column, for example 191.6 to 192. The branch
                // below walks up to and including N1, or down to but not including N1.
                M1 = (int)(xlow + 0.5f);
                N1 = (int)(xhigh + 0.5f);
                if (M1 < N1)      /* cyan to magenta line */
                {
                    for (m = M1; m <= N1; m++)
                    {
                        var rowPixelFloat = (float)m;
                        // rowPixel is declared outside the loops and carries across segments. It
                        // keeps the row of the previous column, and each column is filled
                        // vertically from that row to the new one, so steep stretches leave no
                        // gaps. For example, k = 120 and rowPixel = 125 mark rows 120 to 125. The
                        // very first column is skipped because rowPixel starts at 0.
                        k = rowPixel;
                        rowPixel = (int)(ylow + slope * (rowPixelFloat - xlow) + 0.5f);
                        if (k != 0 && rowPixel != 0)
                        {
                            if (k < rowPixel)
                            {
                                for (n = k; n <= rowPixel; n++)
								{
                                    // toRGB(1, 1, 1) gives 0xFF010101. Its red byte of 1 (masked
                                    // value 65536) is the marker the fill pass looks for. The -1
                                    // offsets turn the 1-based m and n into array indexes.
                                    icv[m - 1][n - 1] = toRGB(1, 1, 1);
                                    UpdateRange(m, n);
                                }
                            }
                            else
                            {
                                for (n = rowPixel; n <= k; n++)
								{
                                    icv[m - 1][n - 1] = toRGB(1, 1, 1);
                                    UpdateRange(m, n);
                                }
                            }
                        }

                    }
                }
                else
                {
                    for (m = M1; m > N1; m--)
                    {
                        var rowPixelFloat = (float)m;
                        k = rowPixel;
                        rowPixel = (int)(ylow + slope * (rowPixelFloat - xlow) + 0.5f);
                        if (k != 0 && rowPixel != 0)
                        {
                            if (k < rowPixel)
							{
                                for (n = k; n <= rowPixel; n++)
								{
                                    icv[m - 1][n - 1] = toRGB(1, 1, 1);
                                    UpdateRange(m, n);
								}
                            }
                            else
                            {
                                for (n = rowPixel; n <= k; n++)
								{
                                    icv[m - 1][n - 1] = toRGB(1, 1, 1);
                                    UpdateRange(m, n);
								}
                            }
                        }
                    }
                }
            }
            /* fill in the chromaticity diagram with base red,green and blue*/
            var nMax = 0;
            // For each row, counts the outline pixels whose right-hand neighbour carries no red
            // marker, meaning the right edge of each outline run. Only rows with exactly two such
            // edges, one on each side of the diagram, are filled.
            for (n = 1; n <= N; n++)
            {
                nMax = 0;
                for (m = 1; m <= M; m++)
                {
                    if ((icv[m - 1][n - 1] & 0xff0000) == (65536) && (icv[m][n - 1] & 0xff0000) == 0)
                        nMax++;
                }
                if (nMax == 2)
                {
                    var nCount = 0;
                    for (m = 1; m <= M; m++)
                    {
                        if ((icv[m - 1][n - 1] & 0xff0000) == (65536) && (icv[m][n - 1] & 0xff0000) == 0)
                        {
                            nCount++;
                        }
                        // Filling starts at the first edge pixel and overwrites its marker. It
                        // continues until the second edge raises nCount to 2, and that pixel is
                        // left uncoloured.
                        if (nCount == 1)
                        {
                            // Turns the pixel back into chromaticity coordinates. For example,
                            // with M = N = 300 at m = 150 and n = 180, this gives x = 0.5, y = 0.4
                            // and z = 0.1.
                            var temp20 = (float)m / (float)M;
                            var temp30 = 1f - (float)n / (float)N;
                            var temp40 = 1f - (temp20 + temp30);
                            xyz2rgb(temp20, temp30, temp40);
                            // Divides by the largest channel so the brightest one reaches 255. The
                            // 1e-10 floor avoids dividing by zero when all three channels are 0.
                            // For example, with R = 1 and G = 0.5, green becomes 255 * 0.5^0.8 ≈
                            // 146.
                            var rgbMax = 1e-10f;
                            if (R > rgbMax) rgbMax = R;
                            if (G > rgbMax) rgbMax = G;
                            if (B > rgbMax) rgbMax = B;
                            var ir = (int)((float)255 * Math.Pow(R / rgbMax, GAM));
                            var ig = (int)((float)255 * Math.Pow(G / rgbMax, GAM));
                            var ib = (int)((float)255 * Math.Pow(B / rgbMax, GAM));
                            icv[m - 1][n - 1] = toRGB(ir, ig, ib);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Packs alpha 0xFF with the three channels. Channels are not masked, so values outside 0
        /// to 255 would spill into neighbouring bytes.
        /// </summary>
        private int toRGB(int red, int green, int blue)
        {
            return unchecked((int)0xff000000) | red << 16 | green << 8 | blue;
        }

        /// <summary>
        /// Takes 1-based coordinates as Compute uses them and widens that column's zero-based row
        /// bounds.
        /// </summary>
        private void UpdateRange(int i, int j)
        {
            i -= 1;
            j -= 1;
            if (range[i][0] > j)
            {
                range[i][0] = (short)j;
            }
            if (range[i][1] < j)
            {
                range[i][1] = (short)j;
            }
        }

        /// <summary>
        /// Takes a zero-based column and row. Before Compute runs, every bound is 0, so only row 0
        /// counts as in range.
        /// </summary>
        public bool isInRange(int i, int j)
        {
            if (i < 0 || i >= M) return false;
            if (j < range[i][0] || j > range[i][1]) return false;
            return true;
        }

        /// <summary>
        /// Solves for the weights of the three primaries that reproduce (xc, yc, zc) by Cramer's
        /// rule. The shared denominator is the determinant of the primaries' x, y and z matrix, and
        /// each numerator swaps one column for the input. Results are clamped to 0 to 1, so colours
        /// outside the gamut of the primaries saturate.
        /// </summary>
        private void xyz2rgb(float xc, float yc, float zc)
        {
            R = (-XG * yc * ZB + xc * YG * ZB + XG * YB * zc - XB * YG * zc - xc * YB * ZG + XB * yc * ZG) / (XR * YG * ZB - XG * YR * ZB - XR * YB * ZG + XB * YR * ZG + XG * YB * ZR - XB * YG * ZR);
            G = (XR * yc * ZB - xc * YR * ZB - XR * YB * zc + XB * YR * zc + xc * YB * ZR - XB * yc * ZR) / (XR * YG * ZB - XG * YR * ZB - XR * YB * ZG + XB * YR * ZG + XG * YB * ZR - XB * YG * ZR);
            B = (XR * YG * zc - XG * YR * zc - XR * yc * ZG + xc * YR * ZG + XG * yc * ZR - xc * YG * ZR) / (XR * YG * ZB - XG * YR * ZB - XR * YB * ZG + XB * YR * ZG + XG * YB * ZR - XB * YG * ZR);
            if (R < 0) R = 0;
            if (G < 0) G = 0;
            if (B < 0) B = 0;
            if (R > 1) R = 1;
            if (G > 1) G = 1;
            if (B > 1) B = 1;
        }
    }
}
