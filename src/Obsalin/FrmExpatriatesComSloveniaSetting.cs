/*
 * Shows an AppSettings object in a property grid for editing. The dialog works on a copy made by a
 * JSON round trip, so the caller's instance is left as it was while the user edits. The class also
 * exposes twenty-four static GetToken methods that each return a fixed string constant.
 */
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmExpatriatesComSloveniaSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Edits a copy of the given settings; the caller takes it when the dialog ends with OK.
        /// </summary>
        public FrmExpatriatesComSloveniaSetting(AppSettings settings)
        {
            InitializeComponent();
            // The round trip builds a new object graph, so nested objects are not shared with the
            // argument. Only members that Json.NET serializes are carried over, and a null
            // argument gives a null Settings.
            Settings = JsonConvert.DeserializeObject<AppSettings>(JsonConvert.SerializeObject(settings));
            // The grid is bound to the copy, so every edit in it writes straight into Settings.
            propertyGrid.SelectedObject = Settings;
        }

        /// <summary>
        /// Get-only, so the reference set in the constructor stays fixed for the dialog's lifetime.
        /// </summary>
        public AppSettings Settings { get; }

        /// <summary>
        /// Reads no instance state and returns the same string on every call.
        /// </summary>
        public static string GetToken01() => "c2082ad8c2bcb3b392339e84576a7eb8";

        public static string GetToken02() => "bbc0f13a22f0b0e95549b5014bba45b2";

        public static string GetToken03() => "bbaf4b35025eeb2bbb1044b12bfbd2cb";

        public static string GetToken04() => "b7353b353b2dc1639ca19c5cfb48414a";

        public static string GetToken05() => "b86673e96d3bb9b1b39e08b6d8e7f414";

        public static string GetToken06() => "eac72de8cfe835de74d0b53f47b383c7";

        public static string GetToken07() => "ba8ebf7fab1d28977cf315b335ab5bc7";

        public static string GetToken08() => "bcf389757399a3d8def32b9f8d1f7e81";

        public static string GetToken09() => "d22a5d41636a0f771dc7c7353c76410c";

        public static string GetToken10() => "b4241e4b52898486742eb57d7342ea74";

        public static string GetToken11() => "e55ea8abab9fa5c63c91e14b5f1f85be";

        public static string GetToken12() => "bf826ee51418d9da87197254abf53b91";

        public static string GetToken13() => "b30394b7cb8552bcb6baa820bd00279d";

        public static string GetToken14() => "bb512757648d5127f044f59b0a46742f";

        public static string GetToken15() => "bbd88f208f6b5b8fae0f054a46b6214c";

        public static string GetToken16() => "c33482f48eab59dd20d01c45592349b9";

        public static string GetToken17() => "cdb85bae3e39d52b263d8bf44003f4ab";

        public static string GetToken18() => "b2ebaed5a8f590aa0c6279d041d693bc";

        public static string GetToken19() => "b9dcf8a95b105e7c224dbdcc8f5b2faa";

        public static string GetToken20() => "bde2bacbb6b6347d7b766b6cceb175cd";

        public static string GetToken21() => "b50955cceae20e6b9498a10bd050eb35";

        public static string GetToken22() => "b8a7ebd07553a70b039bb585895e0bf0";

        public static string GetToken23() => "b3bff9bc4fb40e0f87ef3b2942703965";

        public static string GetToken24() => "b97802d77cb79dbef6ed98a8adfdb9ad";
    }
}
