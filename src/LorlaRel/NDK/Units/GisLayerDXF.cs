/*
 * Builds a fixed table of 256 rows with three integers each, provides 4x4 double-matrix and
 * three-component vector helpers, and registers a layer type the first time the class is used. The
 * static constructor fills the table in a local array, publishes it through Palette, and forces
 * the static initializers of a list of library and Gis types to run. Only after that does it call
 * RegisterLayer, which passes a shared instance to Unit_GisLayerDXF.SelfRegisterLayer. Each matrix
 * helper allocates and returns a new 4x4 array and does not change its inputs. The Create*
 * builders start from a copy of CreateIdentityMatrix and overwrite a few cells, so their results
 * can be chained with MultiplyMatrices. Because the translation offsets sit in row 3, the matrices
 * are meant to multiply a row vector (x, y, z, 1) placed on the left.
 */
using System;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    /// The class has an explicit static constructor, so its first use runs that constructor exactly
    /// then. First use includes reading Palette, calling any static method, or creating an
    /// instance. Registration therefore happens as a side effect of first touching the class, and
    /// not at assembly load.
    /// </summary>
    public sealed class GisLayerDXF
    {
        /// <summary>
        /// Indexed as Palette[row, component], with row 0..255 and component 0..2, and every stored
        /// value lies in 0..255. readonly fixes only the array reference. Code in the assembly can
        /// still overwrite individual entries, and every later reader sees those writes.
        /// </summary>
        internal static readonly int[,] Palette;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisLayerDXF()
        {
            // The table is filled in a local and assigned to Palette in one step at the end, so
            // the field never refers to a half-filled array. Every row from 0 to 255 is assigned
            // below, so no row keeps the default zeros.
            int[,] palette = new int[256, 3];
            // Row 0 holds the same three values as rows 7 and 255, so a lookup with any of those
            // three indices returns identical components.
            palette[0, 0] = 255;
            palette[0, 1] = 255;
            palette[0, 2] = 255;
            palette[1, 0] = 255;
            palette[1, 1] = 0;
            palette[1, 2] = 0;
            palette[2, 0] = 255;
            palette[2, 1] = 255;
            palette[2, 2] = 0;
            palette[3, 0] = 0;
            palette[3, 1] = 255;
            palette[3, 2] = 0;
            palette[4, 0] = 0;
            palette[4, 1] = 255;
            palette[4, 2] = 255;
            palette[5, 0] = 0;
            palette[5, 1] = 0;
            palette[5, 2] = 255;
            palette[6, 0] = 255;
            palette[6, 1] = 0;
            palette[6, 2] = 255;
            palette[7, 0] = 255;
            palette[7, 1] = 255;
            palette[7, 2] = 255;
            palette[8, 0] = 128;
            palette[8, 1] = 128;
            palette[8, 2] = 128;
            palette[9, 0] = 192;
            palette[9, 1] = 192;
            palette[9, 2] = 192;
            // Row 10 repeats row 1, and rows 50, 90, 130, 170 and 210 repeat rows 2 to 6 in turn.
            // Several indices therefore map to the same triple, and a reverse lookup from
            // components to an index is not unique.
            palette[10, 0] = 255;
            palette[10, 1] = 0;
            palette[10, 2] = 0;
            palette[11, 0] = 255;
            palette[11, 1] = 127;
            palette[11, 2] = 127;
            palette[12, 0] = 204;
            palette[12, 1] = 0;
            palette[12, 2] = 0;
            palette[13, 0] = 204;
            palette[13, 1] = 102;
            palette[13, 2] = 102;
            palette[14, 0] = 153;
            palette[14, 1] = 0;
            palette[14, 2] = 0;
            palette[15, 0] = 153;
            palette[15, 1] = 76;
            palette[15, 2] = 76;
            palette[16, 0] = 127;
            palette[16, 1] = 0;
            palette[16, 2] = 0;
            palette[17, 0] = 127;
            palette[17, 1] = 63;
            palette[17, 2] = 63;
            palette[18, 0] = 76;
            palette[18, 1] = 0;
            palette[18, 2] = 0;
            palette[19, 0] = 76;
            palette[19, 1] = 38;
            palette[19, 2] = 38;
            palette[20, 0] = 255;
            palette[20, 1] = 63;
            palette[20, 2] = 0;
            palette[21, 0] = 255;
            palette[21, 1] = 159;
            palette[21, 2] = 127;
            palette[22, 0] = 204;
            palette[22, 1] = 51;
            palette[22, 2] = 0;
            palette[23, 0] = 204;
            palette[23, 1] = 127;
            palette[23, 2] = 102;
            palette[24, 0] = 153;
            palette[24, 1] = 38;
            palette[24, 2] = 0;
            palette[25, 0] = 153;
            palette[25, 1] = 95;
            palette[25, 2] = 76;
            palette[26, 0] = 127;
            palette[26, 1] = 31;
            palette[26, 2] = 0;
            palette[27, 0] = 127;
            palette[27, 1] = 79;
            palette[27, 2] = 63;
            palette[28, 0] = 76;
            palette[28, 1] = 19;
            palette[28, 2] = 0;
            palette[29, 0] = 76;
            palette[29, 1] = 47;
            palette[29, 2] = 38;
            palette[30, 0] = 255;
            palette[30, 1] = 127;
            palette[30, 2] = 0;
            palette[31, 0] = 255;
            palette[31, 1] = 191;
            palette[31, 2] = 127;
            palette[32, 0] = 204;
            palette[32, 1] = 102;
            palette[32, 2] = 0;
            palette[33, 0] = 204;
            palette[33, 1] = 153;
            palette[33, 2] = 102;
            palette[34, 0] = 153;
            palette[34, 1] = 76;
            palette[34, 2] = 0;
            palette[35, 0] = 153;
            palette[35, 1] = 114;
            palette[35, 2] = 76;
            palette[36, 0] = 127;
            palette[36, 1] = 63;
            palette[36, 2] = 0;
            palette[37, 0] = 127;
            palette[37, 1] = 95;
            palette[37, 2] = 63;
            palette[38, 0] = 76;
            palette[38, 1] = 38;
            palette[38, 2] = 0;
            palette[39, 0] = 76;
            palette[39, 1] = 57;
            palette[39, 2] = 38;
            palette[40, 0] = 255;
            palette[40, 1] = 191;
            palette[40, 2] = 0;
            palette[41, 0] = 255;
            palette[41, 1] = 223;
            palette[41, 2] = 127;
            palette[42, 0] = 204;
            palette[42, 1] = 153;
            palette[42, 2] = 0;
            palette[43, 0] = 204;
            palette[43, 1] = 178;
            palette[43, 2] = 102;
            palette[44, 0] = 153;
            palette[44, 1] = 114;
            palette[44, 2] = 0;
            palette[45, 0] = 153;
            palette[45, 1] = 133;
            palette[45, 2] = 76;
            palette[46, 0] = 127;
            palette[46, 1] = 95;
            palette[46, 2] = 0;
            palette[47, 0] = 127;
            palette[47, 1] = 111;
            palette[47, 2] = 63;
            palette[48, 0] = 76;
            palette[48, 1] = 57;
            palette[48, 2] = 0;
            palette[49, 0] = 76;
            palette[49, 1] = 66;
            palette[49, 2] = 38;
            palette[50, 0] = 255;
            palette[50, 1] = 255;
            palette[50, 2] = 0;
            palette[51, 0] = 255;
            palette[51, 1] = 255;
            palette[51, 2] = 127;
            palette[52, 0] = 204;
            palette[52, 1] = 204;
            palette[52, 2] = 0;
            palette[53, 0] = 204;
            palette[53, 1] = 204;
            palette[53, 2] = 102;
            palette[54, 0] = 153;
            palette[54, 1] = 153;
            palette[54, 2] = 0;
            palette[55, 0] = 153;
            palette[55, 1] = 153;
            palette[55, 2] = 76;
            palette[56, 0] = 127;
            palette[56, 1] = 127;
            palette[56, 2] = 0;
            palette[57, 0] = 127;
            palette[57, 1] = 127;
            palette[57, 2] = 63;
            palette[58, 0] = 76;
            palette[58, 1] = 76;
            palette[58, 2] = 0;
            palette[59, 0] = 76;
            palette[59, 1] = 76;
            palette[59, 2] = 38;
            palette[60, 0] = 191;
            palette[60, 1] = 255;
            palette[60, 2] = 0;
            palette[61, 0] = 223;
            palette[61, 1] = 255;
            palette[61, 2] = 127;
            palette[62, 0] = 153;
            palette[62, 1] = 204;
            palette[62, 2] = 0;
            palette[63, 0] = 178;
            palette[63, 1] = 204;
            palette[63, 2] = 102;
            palette[64, 0] = 114;
            palette[64, 1] = 153;
            palette[64, 2] = 0;
            palette[65, 0] = 133;
            palette[65, 1] = 153;
            palette[65, 2] = 76;
            palette[66, 0] = 95;
            palette[66, 1] = 127;
            palette[66, 2] = 0;
            palette[67, 0] = 111;
            palette[67, 1] = 127;
            palette[67, 2] = 63;
            palette[68, 0] = 57;
            palette[68, 1] = 76;
            palette[68, 2] = 0;
            palette[69, 0] = 66;
            palette[69, 1] = 76;
            palette[69, 2] = 38;
            palette[70, 0] = 127;
            palette[70, 1] = 255;
            palette[70, 2] = 0;
            palette[71, 0] = 191;
            palette[71, 1] = 255;
            palette[71, 2] = 127;
            palette[72, 0] = 102;
            palette[72, 1] = 204;
            palette[72, 2] = 0;
            palette[73, 0] = 153;
            palette[73, 1] = 204;
            palette[73, 2] = 102;
            palette[74, 0] = 76;
            palette[74, 1] = 153;
            palette[74, 2] = 0;
            palette[75, 0] = 114;
            palette[75, 1] = 153;
            palette[75, 2] = 76;
            palette[76, 0] = 63;
            palette[76, 1] = 127;
            palette[76, 2] = 0;
            palette[77, 0] = 95;
            palette[77, 1] = 127;
            palette[77, 2] = 63;
            palette[78, 0] = 38;
            palette[78, 1] = 76;
            palette[78, 2] = 0;
            palette[79, 0] = 57;
            palette[79, 1] = 76;
            palette[79, 2] = 38;
            palette[80, 0] = 63;
            palette[80, 1] = 255;
            palette[80, 2] = 0;
            palette[81, 0] = 159;
            palette[81, 1] = 255;
            palette[81, 2] = 127;
            palette[82, 0] = 51;
            palette[82, 1] = 204;
            palette[82, 2] = 0;
            palette[83, 0] = 127;
            palette[83, 1] = 204;
            palette[83, 2] = 102;
            palette[84, 0] = 38;
            palette[84, 1] = 153;
            palette[84, 2] = 0;
            palette[85, 0] = 95;
            palette[85, 1] = 153;
            palette[85, 2] = 76;
            palette[86, 0] = 31;
            palette[86, 1] = 127;
            palette[86, 2] = 0;
            palette[87, 0] = 79;
            palette[87, 1] = 127;
            palette[87, 2] = 63;
            palette[88, 0] = 19;
            palette[88, 1] = 76;
            palette[88, 2] = 0;
            palette[89, 0] = 47;
            palette[89, 1] = 76;
            palette[89, 2] = 38;
            palette[90, 0] = 0;
            palette[90, 1] = 255;
            palette[90, 2] = 0;
            palette[91, 0] = 127;
            palette[91, 1] = 255;
            palette[91, 2] = 127;
            palette[92, 0] = 0;
            palette[92, 1] = 204;
            palette[92, 2] = 0;
            palette[93, 0] = 102;
            palette[93, 1] = 204;
            palette[93, 2] = 102;
            palette[94, 0] = 0;
            palette[94, 1] = 153;
            palette[94, 2] = 0;
            palette[95, 0] = 76;
            palette[95, 1] = 153;
            palette[95, 2] = 76;
            palette[96, 0] = 0;
            palette[96, 1] = 127;
            palette[96, 2] = 0;
            palette[97, 0] = 63;
            palette[97, 1] = 127;
            palette[97, 2] = 63;
            palette[98, 0] = 0;
            palette[98, 1] = 76;
            palette[98, 2] = 0;
            palette[99, 0] = 38;
            palette[99, 1] = 76;
            palette[99, 2] = 38;
            palette[100, 0] = 0;
            palette[100, 1] = 255;
            palette[100, 2] = 63;
            palette[101, 0] = 127;
            palette[101, 1] = 255;
            palette[101, 2] = 159;
            palette[102, 0] = 0;
            palette[102, 1] = 204;
            palette[102, 2] = 51;
            palette[103, 0] = 102;
            palette[103, 1] = 204;
            palette[103, 2] = 127;
            palette[104, 0] = 0;
            palette[104, 1] = 153;
            palette[104, 2] = 38;
            palette[105, 0] = 76;
            palette[105, 1] = 153;
            palette[105, 2] = 95;
            palette[106, 0] = 0;
            palette[106, 1] = 127;
            palette[106, 2] = 31;
            palette[107, 0] = 63;
            palette[107, 1] = 127;
            palette[107, 2] = 79;
            palette[108, 0] = 0;
            palette[108, 1] = 76;
            palette[108, 2] = 19;
            palette[109, 0] = 38;
            palette[109, 1] = 76;
            palette[109, 2] = 47;
            palette[110, 0] = 0;
            palette[110, 1] = 255;
            palette[110, 2] = 127;
            palette[111, 0] = 127;
            palette[111, 1] = 255;
            palette[111, 2] = 191;
            palette[112, 0] = 0;
            palette[112, 1] = 204;
            palette[112, 2] = 102;
            palette[113, 0] = 102;
            palette[113, 1] = 204;
            palette[113, 2] = 153;
            palette[114, 0] = 0;
            palette[114, 1] = 153;
            palette[114, 2] = 76;
            palette[115, 0] = 76;
            palette[115, 1] = 153;
            palette[115, 2] = 114;
            palette[116, 0] = 0;
            palette[116, 1] = 127;
            palette[116, 2] = 63;
            palette[117, 0] = 63;
            palette[117, 1] = 127;
            palette[117, 2] = 95;
            palette[118, 0] = 0;
            palette[118, 1] = 76;
            palette[118, 2] = 38;
            palette[119, 0] = 38;
            palette[119, 1] = 76;
            palette[119, 2] = 57;
            palette[120, 0] = 0;
            palette[120, 1] = 255;
            palette[120, 2] = 191;
            palette[121, 0] = 127;
            palette[121, 1] = 255;
            palette[121, 2] = 223;
            palette[122, 0] = 0;
            palette[122, 1] = 204;
            palette[122, 2] = 153;
            palette[123, 0] = 102;
            palette[123, 1] = 204;
            palette[123, 2] = 178;
            palette[124, 0] = 0;
            palette[124, 1] = 153;
            palette[124, 2] = 114;
            palette[125, 0] = 76;
            palette[125, 1] = 153;
            palette[125, 2] = 133;
            palette[126, 0] = 0;
            palette[126, 1] = 127;
            palette[126, 2] = 95;
            palette[127, 0] = 63;
            palette[127, 1] = 127;
            palette[127, 2] = 111;
            palette[128, 0] = 0;
            palette[128, 1] = 76;
            palette[128, 2] = 57;
            palette[129, 0] = 38;
            palette[129, 1] = 76;
            palette[129, 2] = 66;
            palette[130, 0] = 0;
            palette[130, 1] = 255;
            palette[130, 2] = 255;
            palette[131, 0] = 127;
            palette[131, 1] = 255;
            palette[131, 2] = 255;
            palette[132, 0] = 0;
            palette[132, 1] = 204;
            palette[132, 2] = 204;
            palette[133, 0] = 102;
            palette[133, 1] = 204;
            palette[133, 2] = 204;
            palette[134, 0] = 0;
            palette[134, 1] = 153;
            palette[134, 2] = 153;
            palette[135, 0] = 76;
            palette[135, 1] = 153;
            palette[135, 2] = 153;
            palette[136, 0] = 0;
            palette[136, 1] = 127;
            palette[136, 2] = 127;
            palette[137, 0] = 63;
            palette[137, 1] = 127;
            palette[137, 2] = 127;
            palette[138, 0] = 0;
            palette[138, 1] = 76;
            palette[138, 2] = 76;
            palette[139, 0] = 38;
            palette[139, 1] = 76;
            palette[139, 2] = 76;
            palette[140, 0] = 0;
            palette[140, 1] = 191;
            palette[140, 2] = 255;
            palette[141, 0] = 127;
            palette[141, 1] = 223;
            palette[141, 2] = 255;
            palette[142, 0] = 0;
            palette[142, 1] = 153;
            palette[142, 2] = 204;
            palette[143, 0] = 102;
            palette[143, 1] = 178;
            palette[143, 2] = 204;
            palette[144, 0] = 0;
            palette[144, 1] = 114;
            palette[144, 2] = 153;
            palette[145, 0] = 76;
            palette[145, 1] = 133;
            palette[145, 2] = 153;
            palette[146, 0] = 0;
            palette[146, 1] = 95;
            palette[146, 2] = 127;
            palette[147, 0] = 63;
            palette[147, 1] = 111;
            palette[147, 2] = 127;
            palette[148, 0] = 0;
            palette[148, 1] = 57;
            palette[148, 2] = 76;
            palette[149, 0] = 38;
            palette[149, 1] = 66;
            palette[149, 2] = 76;
            palette[150, 0] = 0;
            palette[150, 1] = 127;
            palette[150, 2] = 255;
            palette[151, 0] = 127;
            palette[151, 1] = 191;
            palette[151, 2] = 255;
            palette[152, 0] = 0;
            palette[152, 1] = 102;
            palette[152, 2] = 204;
            palette[153, 0] = 102;
            palette[153, 1] = 153;
            palette[153, 2] = 204;
            palette[154, 0] = 0;
            palette[154, 1] = 76;
            palette[154, 2] = 153;
            palette[155, 0] = 76;
            palette[155, 1] = 114;
            palette[155, 2] = 153;
            palette[156, 0] = 0;
            palette[156, 1] = 63;
            palette[156, 2] = 127;
            palette[157, 0] = 63;
            palette[157, 1] = 95;
            palette[157, 2] = 127;
            palette[158, 0] = 0;
            palette[158, 1] = 38;
            palette[158, 2] = 76;
            palette[159, 0] = 38;
            palette[159, 1] = 57;
            palette[159, 2] = 76;
            palette[160, 0] = 0;
            palette[160, 1] = 63;
            palette[160, 2] = 255;
            palette[161, 0] = 127;
            palette[161, 1] = 159;
            palette[161, 2] = 255;
            palette[162, 0] = 0;
            palette[162, 1] = 51;
            palette[162, 2] = 204;
            palette[163, 0] = 102;
            palette[163, 1] = 127;
            palette[163, 2] = 204;
            palette[164, 0] = 0;
            palette[164, 1] = 38;
            palette[164, 2] = 153;
            palette[165, 0] = 76;
            palette[165, 1] = 95;
            palette[165, 2] = 153;
            palette[166, 0] = 0;
            palette[166, 1] = 31;
            palette[166, 2] = 127;
            palette[167, 0] = 63;
            palette[167, 1] = 79;
            palette[167, 2] = 127;
            palette[168, 0] = 0;
            palette[168, 1] = 19;
            palette[168, 2] = 76;
            palette[169, 0] = 38;
            palette[169, 1] = 47;
            palette[169, 2] = 76;
            palette[170, 0] = 0;
            palette[170, 1] = 0;
            palette[170, 2] = 255;
            palette[171, 0] = 127;
            palette[171, 1] = 127;
            palette[171, 2] = 255;
            palette[172, 0] = 0;
            palette[172, 1] = 0;
            palette[172, 2] = 204;
            palette[173, 0] = 102;
            palette[173, 1] = 102;
            palette[173, 2] = 204;
            palette[174, 0] = 0;
            palette[174, 1] = 0;
            palette[174, 2] = 153;
            palette[175, 0] = 76;
            palette[175, 1] = 76;
            palette[175, 2] = 153;
            palette[176, 0] = 0;
            palette[176, 1] = 0;
            palette[176, 2] = 127;
            palette[177, 0] = 63;
            palette[177, 1] = 63;
            palette[177, 2] = 127;
            palette[178, 0] = 0;
            palette[178, 1] = 0;
            palette[178, 2] = 76;
            palette[179, 0] = 38;
            palette[179, 1] = 38;
            palette[179, 2] = 76;
            palette[180, 0] = 63;
            palette[180, 1] = 0;
            palette[180, 2] = 255;
            palette[181, 0] = 159;
            palette[181, 1] = 127;
            palette[181, 2] = 255;
            palette[182, 0] = 51;
            palette[182, 1] = 0;
            palette[182, 2] = 204;
            palette[183, 0] = 127;
            palette[183, 1] = 102;
            palette[183, 2] = 204;
            palette[184, 0] = 38;
            palette[184, 1] = 0;
            palette[184, 2] = 153;
            palette[185, 0] = 95;
            palette[185, 1] = 76;
            palette[185, 2] = 153;
            palette[186, 0] = 31;
            palette[186, 1] = 0;
            palette[186, 2] = 127;
            palette[187, 0] = 79;
            palette[187, 1] = 63;
            palette[187, 2] = 127;
            palette[188, 0] = 19;
            palette[188, 1] = 0;
            palette[188, 2] = 76;
            palette[189, 0] = 47;
            palette[189, 1] = 38;
            palette[189, 2] = 76;
            palette[190, 0] = 127;
            palette[190, 1] = 0;
            palette[190, 2] = 255;
            palette[191, 0] = 191;
            palette[191, 1] = 127;
            palette[191, 2] = 255;
            palette[192, 0] = 102;
            palette[192, 1] = 0;
            palette[192, 2] = 204;
            palette[193, 0] = 153;
            palette[193, 1] = 102;
            palette[193, 2] = 204;
            palette[194, 0] = 76;
            palette[194, 1] = 0;
            palette[194, 2] = 153;
            palette[195, 0] = 114;
            palette[195, 1] = 76;
            palette[195, 2] = 153;
            palette[196, 0] = 63;
            palette[196, 1] = 0;
            palette[196, 2] = 127;
            palette[197, 0] = 95;
            palette[197, 1] = 63;
            palette[197, 2] = 127;
            palette[198, 0] = 38;
            palette[198, 1] = 0;
            palette[198, 2] = 76;
            palette[199, 0] = 57;
            palette[199, 1] = 38;
            palette[199, 2] = 76;
            palette[200, 0] = 191;
            palette[200, 1] = 0;
            palette[200, 2] = 255;
            palette[201, 0] = 223;
            palette[201, 1] = 127;
            palette[201, 2] = 255;
            palette[202, 0] = 153;
            palette[202, 1] = 0;
            palette[202, 2] = 204;
            palette[203, 0] = 178;
            palette[203, 1] = 102;
            palette[203, 2] = 204;
            palette[204, 0] = 114;
            palette[204, 1] = 0;
            palette[204, 2] = 153;
            palette[205, 0] = 133;
            palette[205, 1] = 76;
            palette[205, 2] = 153;
            palette[206, 0] = 95;
            palette[206, 1] = 0;
            palette[206, 2] = 127;
            palette[207, 0] = 111;
            palette[207, 1] = 63;
            palette[207, 2] = 127;
            palette[208, 0] = 57;
            palette[208, 1] = 0;
            palette[208, 2] = 76;
            palette[209, 0] = 66;
            palette[209, 1] = 38;
            palette[209, 2] = 76;
            palette[210, 0] = 255;
            palette[210, 1] = 0;
            palette[210, 2] = 255;
            palette[211, 0] = 255;
            palette[211, 1] = 127;
            palette[211, 2] = 255;
            palette[212, 0] = 204;
            palette[212, 1] = 0;
            palette[212, 2] = 204;
            palette[213, 0] = 204;
            palette[213, 1] = 102;
            palette[213, 2] = 204;
            palette[214, 0] = 153;
            palette[214, 1] = 0;
            palette[214, 2] = 153;
            palette[215, 0] = 153;
            palette[215, 1] = 76;
            palette[215, 2] = 153;
            palette[216, 0] = 127;
            palette[216, 1] = 0;
            palette[216, 2] = 127;
            palette[217, 0] = 127;
            palette[217, 1] = 63;
            palette[217, 2] = 127;
            palette[218, 0] = 76;
            palette[218, 1] = 0;
            palette[218, 2] = 76;
            palette[219, 0] = 76;
            palette[219, 1] = 38;
            palette[219, 2] = 76;
            palette[220, 0] = 255;
            palette[220, 1] = 0;
            palette[220, 2] = 191;
            palette[221, 0] = 255;
            palette[221, 1] = 127;
            palette[221, 2] = 223;
            palette[222, 0] = 204;
            palette[222, 1] = 0;
            palette[222, 2] = 153;
            palette[223, 0] = 204;
            palette[223, 1] = 102;
            palette[223, 2] = 178;
            palette[224, 0] = 153;
            palette[224, 1] = 0;
            palette[224, 2] = 114;
            palette[225, 0] = 153;
            palette[225, 1] = 76;
            palette[225, 2] = 133;
            palette[226, 0] = 127;
            palette[226, 1] = 0;
            palette[226, 2] = 95;
            palette[227, 0] = 127;
            palette[227, 1] = 63;
            palette[227, 2] = 111;
            palette[228, 0] = 76;
            palette[228, 1] = 0;
            palette[228, 2] = 57;
            palette[229, 0] = 76;
            palette[229, 1] = 38;
            palette[229, 2] = 66;
            palette[230, 0] = 255;
            palette[230, 1] = 0;
            palette[230, 2] = 127;
            palette[231, 0] = 255;
            palette[231, 1] = 127;
            palette[231, 2] = 191;
            palette[232, 0] = 204;
            palette[232, 1] = 0;
            palette[232, 2] = 102;
            palette[233, 0] = 204;
            palette[233, 1] = 102;
            palette[233, 2] = 153;
            palette[234, 0] = 153;
            palette[234, 1] = 0;
            palette[234, 2] = 76;
            palette[235, 0] = 153;
            palette[235, 1] = 76;
            palette[235, 2] = 114;
            palette[236, 0] = 127;
            palette[236, 1] = 0;
            palette[236, 2] = 63;
            palette[237, 0] = 127;
            palette[237, 1] = 63;
            palette[237, 2] = 95;
            palette[238, 0] = 76;
            palette[238, 1] = 0;
            palette[238, 2] = 38;
            palette[239, 0] = 76;
            palette[239, 1] = 38;
            palette[239, 2] = 57;
            palette[240, 0] = 255;
            palette[240, 1] = 0;
            palette[240, 2] = 63;
            palette[241, 0] = 255;
            palette[241, 1] = 127;
            palette[241, 2] = 159;
            palette[242, 0] = 204;
            palette[242, 1] = 0;
            palette[242, 2] = 51;
            palette[243, 0] = 204;
            palette[243, 1] = 102;
            palette[243, 2] = 127;
            palette[244, 0] = 153;
            palette[244, 1] = 0;
            palette[244, 2] = 38;
            palette[245, 0] = 153;
            palette[245, 1] = 76;
            palette[245, 2] = 95;
            palette[246, 0] = 127;
            palette[246, 1] = 0;
            palette[246, 2] = 31;
            palette[247, 0] = 127;
            palette[247, 1] = 63;
            palette[247, 2] = 79;
            palette[248, 0] = 76;
            palette[248, 1] = 0;
            palette[248, 2] = 19;
            palette[249, 0] = 76;
            palette[249, 1] = 38;
            palette[249, 2] = 47;
            // Rows 250 to 254 each have three equal components, rising 51, 91, 132, 173, 214. Row
            // 255 continues that run with 255 in all three.
            palette[250, 0] = 51;
            palette[250, 1] = 51;
            palette[250, 2] = 51;
            palette[251, 0] = 91;
            palette[251, 1] = 91;
            palette[251, 2] = 91;
            palette[252, 0] = 132;
            palette[252, 1] = 132;
            palette[252, 2] = 132;
            palette[253, 0] = 173;
            palette[253, 1] = 173;
            palette[253, 2] = 173;
            palette[254, 0] = 214;
            palette[254, 1] = 214;
            palette[254, 2] = 214;
            palette[255, 0] = 255;
            palette[255, 1] = 255;
            palette[255, 2] = 255;
            // Published before any forced initializer or registration runs. Code reached from
            // RegisterLayer during this constructor that reads Palette on this thread therefore
            // finds the full table and not null.
            Palette = palette;
            // RuntimeHelpers.RunClassConstructor makes sure the named type's static initializer
            // has completed, and it does nothing for a type whose initializer already ran. Forcing
            // these types here lets registration rely on their static state. If an entry is
            // removed, that type initializes lazily on first access instead, possibly in the
            // middle of registration.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // The rest of the list forces the Gis types of this namespace in the order written. A
            // type that was already initialized by an earlier entry is skipped.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisTopology).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSubLayer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            // Runs last, after Palette is set and every listed type is initialized. Because this
            // call runs inside the type initializer, any exception it throws surfaces as
            // TypeInitializationException, and GisLayerDXF stays unusable for the rest of the
            // process.
            RegisterLayer();
        }
        /// <summary>
        /// Returns a new 4x4 array with 1.0 on the diagonal and 0.0 elsewhere. Each call allocates
        /// a fresh array, so a caller can modify the result without affecting anyone else, which
        /// the Create* builders rely on when they overwrite cells of their copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] CreateIdentityMatrix()
        {
            int i;
            int j;
            double[,] matrix = new double[4, 4];
            // j walks rows and i walks columns. Both bounds are fixed at 4 to match the allocated
            // size, with != as the loop test.
            for (j = 0; j != 4; j++)
            {
                for (i = 0; i != 4; i++)
                {
                    // Cells where row equals column form the diagonal. For example, [2,2] gets 1.0
                    // while [2,3] and [3,2] get 0.0.
                    if (j == i)
                    {
                        matrix[j, i] = 1.0;
                    }
                    else
                    {
                        matrix[j, i] = 0.0;
                    }
                }
            }
            return matrix;
        }
        /// <summary>
        /// Divides each component by the Euclidean length n = sqrt(X² + Y² + Z²), giving a vector
        /// of length 1 that points the same way. Example: (3, 0, 4) has n = 5 and becomes (0.6, 0,
        /// 0.8). A vector that is already unit length comes back with the same components, apart
        /// from rounding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point3D Normalize([System.Runtime.InteropServices.In] DRAROVEL_Point3D v)
        {
            // n is not checked before dividing. When it is zero, double division does not throw,
            // and the components come out as NaN (0/0) or infinity (a nonzero component whose
            // square underflowed).
            double n = Borland.Delphi.Units.System.Sqrt(((v.X * v.X) + (v.Y * v.Y)) + (v.Z * v.Z));
            DRAROVEL_Point3D result = default(DRAROVEL_Point3D);
            result.X = v.X / n;
            result.Y = v.Y / n;
            result.Z = v.Z / n;
            return result;
        }
        /// <summary>
        /// Subtracts n from e cell by cell over all 16 cells, writing into a new array. Both inputs
        /// are read as 4x4, so each must be at least that large in both dimensions, or indexing
        /// throws IndexOutOfRangeException; a null input throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] SubtractMatrices([System.Runtime.InteropServices.In] double[,] e, [System.Runtime.InteropServices.In] double[,] n)
        {
            int i;
            int j;
            double[,] matrix = new double[4, 4];
            for (j = 0; j != 4; j++)
            {
                for (i = 0; i != 4; i++)
                {
                    // Operand order matters: the result is e minus n, so swapping the arguments
                    // negates every cell. Example: identity minus identity gives the all-zero
                    // matrix.
                    matrix[j, i] = e[j, i] - n[j, i];
                }
            }
            return matrix;
        }
        /// <summary>
        /// Returns a vector perpendicular to both u and v, using the right-hand order. The cross of
        /// (1,0,0) and (0,1,0) is (0,0,1), and swapping the arguments negates the result. Parallel
        /// inputs, or a zero input, give (0,0,0), which Normalize cannot turn into a unit vector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point3D CrossProduct([System.Runtime.InteropServices.In] DRAROVEL_Point3D u, [System.Runtime.InteropServices.In] DRAROVEL_Point3D v)
        {
            DRAROVEL_Point3D result = default(DRAROVEL_Point3D);
            // Each component is built from the other two axes of u and v. Example: u = (1,2,3) and
            // v = (4,5,6) give (2*6-3*5, 3*4-1*6, 1*5-2*4) = (-3, 6, -3).
            result.X = u.Y * v.Z - u.Z * v.Y;
            result.Y = u.Z * v.X - u.X * v.Z;
            result.Z = u.X * v.Y - u.Y * v.X;
            return result;
        }
        /// <summary>
        /// Returns the identity with its top-left 2x2 block replaced by [[i, -j], [j, i]], so only
        /// X and Y mix while Z and the fourth coordinate pass through. For a row vector on the
        /// left, x' = x*i + y*j and y' = -x*j + y*i; with i = 0 and j = 1, the point (1, 0) goes to
        /// (0, -1). Lengths are kept only when i² + j² = 1; other values also scale by sqrt(i² +
        /// j²).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] CreateRotationMatrix([System.Runtime.InteropServices.In] double i, [System.Runtime.InteropServices.In] double j)
        {
            double[,] matrix = new double[4, 4];
            // Array.Copy treats both rectangular arrays as 16 cells in row-major order, so this
            // copies the whole identity. A smaller count would leave the trailing cells at 0.0,
            // including the 1.0 in [3,3].
            Array.Copy(CreateIdentityMatrix(), matrix, 16);
            matrix[0, 0] = i;
            // [0,1] and [1,0] get opposite signs, which makes the block a rotation when i² + j² =
            // 1. Equal signs there would give a symmetric matrix instead.
            matrix[0, 1] = j * -1.0;
            matrix[1, 0] = j;
            // [1,1] repeats i, so the X and Y axes get the same factor and the determinant of the
            // block is i² + j².
            matrix[1, 1] = i;
            return matrix;
        }
        /// <summary>
        /// Standard matrix product: cell [i, j] is row i of M1 dotted with column j of M2, a sum of
        /// four terms. Order matters: with row vectors, v*(M1*M2) applies M1 first, so
        /// MultiplyMatrices(CreateScaleMatrix(s), CreateTranslationMatrix(t)) scales and then
        /// moves. Passing the same array as both arguments is allowed because results go into a new
        /// array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] MultiplyMatrices([System.Runtime.InteropServices.In] double[,] M1, [System.Runtime.InteropServices.In] double[,] M2)
        {
            int j;
            int i;
            double[,] matrix = new double[4, 4];
            // i is the result row and j the result column. Each cell reads a full row of M1 and a
            // full column of M2, and neither input is written, so callers may keep using them.
            for (i = 0; i != 4; i++)
            {
                for (j = 0; j != 4; j++)
                {
                    // Example: for two scale matrices with diagonals 2 and 3, the product's
                    // diagonal cell is 2*1 + 0 + 0 + 0 times 3, giving 6, while the off-diagonal
                    // cells stay 0.
                    matrix[i, j] = (((M1[i, 0] * M2[0, j]) + (M1[i, 1] * M2[1, j])) + (M1[i, 2] * M2[2, j])) + (M1[i, 3] * M2[3, j]);
                }
            }
            return matrix;
        }
        /// <summary>
        /// Puts A.X, A.Y and A.Z in the first three diagonal cells and leaves [3,3] at 1. A point
        /// (x, y, z, 1) therefore becomes (A.X*x, A.Y*y, A.Z*z, 1). A zero component flattens that
        /// axis, and the matrix then has no inverse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] CreateScaleMatrix([System.Runtime.InteropServices.In] DRAROVEL_Point3D A)
        {
            double[,] matrix = new double[4, 4];
            Array.Copy(CreateIdentityMatrix(), matrix, 16);
            // Only diagonal cells change. The zeros copied from the identity keep the axes from
            // mixing.
            matrix[0, 0] = A.X;
            matrix[1, 1] = A.Y;
            matrix[2, 2] = A.Z;
            return matrix;
        }
        /// <summary>
        /// Places the offsets in row 3, not column 3. The matrix therefore moves points when a row
        /// vector (x, y, z, 1) is multiplied on the left: (1, 2, 3) with A = (10, 0, -1) gives (11,
        /// 2, 2). With a column vector on the right, the offsets would land in the fourth component
        /// instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] CreateTranslationMatrix([System.Runtime.InteropServices.In] DRAROVEL_Point3D A)
        {
            double[,] matrix = new double[4, 4];
            Array.Copy(CreateIdentityMatrix(), matrix, 16);
            // The upper 3x3 block stays identity, so the matrix translates without rotating or
            // scaling. Chaining two of these with MultiplyMatrices adds their offsets.
            matrix[3, 0] = A.X;
            matrix[3, 1] = A.Y;
            matrix[3, 2] = A.Z;
            return matrix;
        }
        /// <summary>
        /// A, B and C become rows 0, 1 and 2 of the upper 3x3 block, and row 3 and column 3 stay as
        /// in the identity. With a row vector on the left, (1,0,0) maps to A, (0,1,0) to B and
        /// (0,0,1) to C. With a column vector on the right, each result component is the dot
        /// product of the point with A, B or C. When A, B and C are unit length and mutually
        /// perpendicular, as Normalize and CrossProduct can produce, the matrix is orthonormal and
        /// its transpose is its inverse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[,] CreateBasisMatrix([System.Runtime.InteropServices.In] DRAROVEL_Point3D A, [System.Runtime.InteropServices.In] DRAROVEL_Point3D B, [System.Runtime.InteropServices.In] DRAROVEL_Point3D C)
        {
            double[,] matrix = new double[4, 4];
            Array.Copy(CreateIdentityMatrix(), matrix, 16);
            // The assignments are grouped by component rather than by vector. The first index
            // picks the vector (0 for A, 1 for B, 2 for C) and the second index picks X, Y or Z.
            matrix[0, 0] = A.X;
            matrix[1, 0] = B.X;
            matrix[2, 0] = C.X;
            matrix[0, 1] = A.Y;
            matrix[1, 1] = B.Y;
            matrix[2, 1] = C.Y;
            matrix[0, 2] = A.Z;
            matrix[1, 2] = B.Z;
            matrix[2, 2] = C.Z;
            return matrix;
        }
        /// <summary>
        /// Passes Unit_GisLayerDXF.UnitClassRef.SharedInstance to
        /// Unit_GisLayerDXF.SelfRegisterLayer. The static constructor calls it once automatically.
        /// Because it is public it can also be called directly, and what a repeated call does is
        /// decided by SelfRegisterLayer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RegisterLayer()
        {
            Unit_GisLayerDXF.SelfRegisterLayer(Unit_GisLayerDXF.UnitClassRef.SharedInstance);
        }
        /// <summary>
        /// A private nested type, so only code inside GisLayerDXF can name it. It declares no
        /// constructor or field initializers, so its array fields start as null in a new instance.
        /// </summary>
        private class LayerState
        {
            private Unit_GisLayerDXF unit;
            /// <summary>
            /// transform has the same double[,] type that the matrix helpers above return.
            /// </summary>
            private double[,] transform;
            private int[] indices;
            /// <summary>
            /// groups is a jagged array: each inner int[] can have its own length, unlike the fixed
            /// 4x4 rectangular matrices.
            /// </summary>
            private int[][] groups;
            private DRAROVEL_LayerDXF layer;
        }
    }
}
