namespace BAEVX1000 {
    /// <summary>
    ///   Strongly typed access to the bitmaps of Resource1.resx (the main window's title and tool
    ///   art and the player buttons), embedded as BAEVX1000.Resource1.resources.
    /// </summary>
    internal class Resource1 {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BAEVX1000.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Back_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Back_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FF_SKIP_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FF_SKIP_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FF_SKIP_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FF_SKIP_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FF_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FF_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap FF_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FF_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Forward_Hold {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Forward_Hold", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Forward_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Forward_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Forward_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Forward_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Fullscreen {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Fullscreen", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap REW_SKIP_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("REW_SKIP_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap REW_SKIP_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("REW_SKIP_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Rew_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Rew_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Rew_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Rew_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap SourceManager_base {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SourceManager_base", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Title_Back {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Title_Back", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Title_F {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Title_F", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Title_H {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Title_H", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Title_N {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Title_N", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Title_P {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Title_P", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Tool_Back {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tool_Back", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Tool_F {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tool_F", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Tool_H {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tool_H", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Tool_N {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tool_N", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Tool_P {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tool_P", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap VisultView {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("VisultView", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap btn_Preprocess_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_Preprocess_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap btn_list_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_list_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap pause_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pause_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap play_disable {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("play_disable", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap play_normal {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("play_normal", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap play_push {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("play_push", resourceCulture); }
        }
    }
}
