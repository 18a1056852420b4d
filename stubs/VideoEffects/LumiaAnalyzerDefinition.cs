// Stands in for LumiaAnalyzerDefinition of the VideoEffects library (camera-frame effects on the
// Lumia Imaging SDK, Windows Phone 8.1; not served by the package registry here): the definition that
// MediaCapture.AddEffectAsync takes to insert the library's frame analyzer into the preview stream:
// the effect's class id and its settings (the color mode, the frame length the app asks for, the
// analyzer to call). The effect itself is the library's native component, which is not rebuilt
// here.
using Windows.Foundation.Collections;

namespace VideoEffects
{
    public sealed class LumiaAnalyzerDefinition
    {
        public LumiaAnalyzerDefinition(LumiaColorMode colorMode, int length, BitmapVideoAnalyzer analyzer)
        {
            Properties = new PropertySet();
            Properties["ColorMode"] = (int)colorMode;
            Properties["Length"] = length;
            Properties["Analyzer"] = analyzer;
        }

        public string ActivatableClassId
        {
            get { return "VideoEffects.LumiaAnalyzer"; }
        }

        public IPropertySet Properties { get; private set; }
    }
}
