//------------------------------------------------------------------------------
// リソース（画像は空のプレースホルダー）
//------------------------------------------------------------------------------
namespace Hikari_Denwa_CTI_Client.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Hikari_Denwa_CTI_Client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Orb_info { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Orb_info"); } }
        internal static global::System.Drawing.Bitmap Prize { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Prize"); } }
        internal static global::System.Drawing.Bitmap Sign_direction { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Sign_direction"); } }
        internal static global::System.Drawing.Bitmap Tools { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tools"); } }
        internal static global::System.Drawing.Bitmap _1222 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_1222"); } }
        internal static global::System.Drawing.Bitmap _3588 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_3588"); } }
        internal static global::System.Drawing.Bitmap douki { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("douki"); } }
        internal static global::System.Drawing.Bitmap moleskine { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("moleskine"); } }
        internal static global::System.Drawing.Bitmap l_070 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("l_070"); } }
    }
}
