namespace ValneTro.Properties
{
    /// <summary>
    /// Images and the icon of the program, embedded as ValneTro.Resources.&lt;name&gt;.png / .ico.
    /// Every call returns a new object, like a designer-generated resource class.
    /// </summary>
    internal class Resources
    {
        internal static global::System.Drawing.Icon PF
        {
            get
            {
                using (global::System.IO.Stream stream = openResource("PF.ico"))
                {
                    return new global::System.Drawing.Icon(stream);
                }
            }
        }

        internal static global::System.Drawing.Bitmap PFLogo { get { return loadBitmap("PFLogo"); } }
        internal static global::System.Drawing.Bitmap Offline { get { return loadBitmap("Offline"); } }
        internal static global::System.Drawing.Bitmap Offline_grey { get { return loadBitmap("Offline_grey"); } }
        internal static global::System.Drawing.Bitmap Level1 { get { return loadBitmap("Level1"); } }
        internal static global::System.Drawing.Bitmap Level1_grey { get { return loadBitmap("Level1_grey"); } }
        internal static global::System.Drawing.Bitmap Level2 { get { return loadBitmap("Level2"); } }
        internal static global::System.Drawing.Bitmap Level2_grey { get { return loadBitmap("Level2_grey"); } }
        internal static global::System.Drawing.Bitmap PF_ValneTro_1_Wandler { get { return loadBitmap("PF_ValneTro_1_Wandler"); } }
        internal static global::System.Drawing.Bitmap PF_ValneTro_2_Wandler { get { return loadBitmap("PF_ValneTro_2_Wandler"); } }
        internal static global::System.Drawing.Bitmap Bereich_Schallfeld1Ber { get { return loadBitmap("Bereich_Schallfeld1Ber"); } }
        internal static global::System.Drawing.Bitmap Bereich_Schallfeld2Ber { get { return loadBitmap("Bereich_Schallfeld2Ber"); } }
        internal static global::System.Drawing.Bitmap Bereich_Hauptachse1Ber { get { return loadBitmap("Bereich_Hauptachse1Ber"); } }
        internal static global::System.Drawing.Bitmap Bereich_Hauptachse2Ber { get { return loadBitmap("Bereich_Hauptachse2Ber"); } }
        internal static global::System.Drawing.Bitmap Ausrufungszeichen_grau1 { get { return loadBitmap("Ausrufungszeichen_grau1"); } }

        /// <summary>
        /// Opens the embedded resource ValneTro.Resources.&lt;fileName&gt;.
        /// </summary>
        private static global::System.IO.Stream openResource(string fileName_i)
        {
            global::System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("ValneTro.Resources." + fileName_i);
            if (stream == null)
            {
                throw new global::System.Resources.MissingManifestResourceException("ValneTro.Resources." + fileName_i);
            }
            return stream;
        }

        /// <summary>
        /// Loads an embedded PNG into a bitmap that no longer depends on the resource stream.
        /// </summary>
        private static global::System.Drawing.Bitmap loadBitmap(string name_i)
        {
            using (global::System.IO.Stream stream = openResource(name_i + ".png"))
            using (global::System.Drawing.Image image = global::System.Drawing.Image.FromStream(stream))
            {
                return new global::System.Drawing.Bitmap(image);
            }
        }
    }
}
