/*
 * Plain holder of a feature's name, display text and version-number string, each freely settable.
 */
namespace ZwActivation
{
    public class LicenseInfo
    {
        public string FeatureName
        {
            get;
            set;
        }

        public string FeatureDisplay
        {
            get;
            set;
        }

        public string FeatureVernum
        {
            get;
            set;
        }
    }
}
