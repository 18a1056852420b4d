// Stands in for LumiaColorMode of the VideoEffects library (camera-frame effects on the Lumia Imaging
// SDK, Windows Phone 8.1; not served by the package registry here): the pixel layout in which an
// analyzer gets the preview frames.
namespace VideoEffects
{
    public enum LumiaColorMode
    {
        /// <summary>
        /// Two planes: plane 0 the luma (one byte a pixel), plane 1 the interleaved chroma.
        /// </summary>
        Yuv420Sp,
    }
}
