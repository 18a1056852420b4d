// Stands in for BitmapVideoAnalyzer of the VideoEffects library (camera-frame effects on the Lumia
// Imaging SDK, Windows Phone 8.1; not served by the package registry here): the app's callback that
// the analyzer effect calls with each preview frame and its time in the stream.
using System;

namespace VideoEffects
{
    public delegate void BitmapVideoAnalyzer(LumiaBitmap bitmap, TimeSpan time);
}
