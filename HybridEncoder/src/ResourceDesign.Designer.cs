namespace HybridEncoder {
    /// <summary>
    ///   用於查詢當地語系化字串等的強型別資源類別。
    /// </summary>
    // 這個類別是自動利用 ResGen 產生的
    // 或是利用像 VS 的工具，從
    // 您的專案檔案中移除或加入成員。若要加入或移除成員，請編輯 .ResX 檔，
    // 然後重新執行 ResGen (使用 /str 選項) 或重建您的 VS 專案。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ResourceDesign {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceDesign() {
        }
        
        /// <summary>
        ///   傳回這個類別所使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QUALAZO.ResourceDesign", typeof(ResourceDesign).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   為所有資源查閱覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Back_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Back_disable {
            get {
                object obj = ResourceManager.GetObject("Back_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Back_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Back_Hold {
            get {
                object obj = ResourceManager.GetObject("Back_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Back_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Back_mouseOver {
            get {
                object obj = ResourceManager.GetObject("Back_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Back_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Back_normal {
            get {
                object obj = ResourceManager.GetObject("Back_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Back_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Back_push {
            get {
                object obj = ResourceManager.GetObject("Back_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTop_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTop_disable {
            get {
                object obj = ResourceManager.GetObject("BackTop_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTop_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTop_Hold {
            get {
                object obj = ResourceManager.GetObject("BackTop_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTop_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTop_mouseOver {
            get {
                object obj = ResourceManager.GetObject("BackTop_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTop_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTop_normal {
            get {
                object obj = ResourceManager.GetObject("BackTop_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTop_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTop_push {
            get {
                object obj = ResourceManager.GetObject("BackTop_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTopL_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTopL_disable {
            get {
                object obj = ResourceManager.GetObject("BackTopL_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTopL_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTopL_Hold {
            get {
                object obj = ResourceManager.GetObject("BackTopL_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTopL_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTopL_mouseOver {
            get {
                object obj = ResourceManager.GetObject("BackTopL_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTopL_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTopL_normal {
            get {
                object obj = ResourceManager.GetObject("BackTopL_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTopL_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTopL_push {
            get {
                object obj = ResourceManager.GetObject("BackTopL_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("BackTopL_push1.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap BackTopL_push1 {
            get {
                object obj = ResourceManager.GetObject("BackTopL_push1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("customize_base.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap customize_base {
            get {
                object obj = ResourceManager.GetObject("customize_base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("customize_base_modify.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap customize_base_modify {
            get {
                object obj = ResourceManager.GetObject("customize_base_modify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("eject_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap eject_disable {
            get {
                object obj = ResourceManager.GetObject("eject_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("eject_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap eject_Hold {
            get {
                object obj = ResourceManager.GetObject("eject_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("eject_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap eject_mouseOver {
            get {
                object obj = ResourceManager.GetObject("eject_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("eject_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap eject_normal {
            get {
                object obj = ResourceManager.GetObject("eject_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("eject_normal1.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap eject_normal1 {
            get {
                object obj = ResourceManager.GetObject("eject_normal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("eject_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap eject_push {
            get {
                object obj = ResourceManager.GetObject("eject_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_disable {
            get {
                object obj = ResourceManager.GetObject("FF_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_Hold {
            get {
                object obj = ResourceManager.GetObject("FF_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_mouseOver {
            get {
                object obj = ResourceManager.GetObject("FF_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_normal {
            get {
                object obj = ResourceManager.GetObject("FF_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_push {
            get {
                object obj = ResourceManager.GetObject("FF_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_SKIP_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_SKIP_disable {
            get {
                object obj = ResourceManager.GetObject("FF_SKIP_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_SKIP_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_SKIP_Hold {
            get {
                object obj = ResourceManager.GetObject("FF_SKIP_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_SKIP_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_SKIP_mouseOver {
            get {
                object obj = ResourceManager.GetObject("FF_SKIP_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_SKIP_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_SKIP_normal {
            get {
                object obj = ResourceManager.GetObject("FF_SKIP_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("FF_SKIP_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap FF_SKIP_push {
            get {
                object obj = ResourceManager.GetObject("FF_SKIP_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Forward_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Forward_disable {
            get {
                object obj = ResourceManager.GetObject("Forward_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Forward_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Forward_Hold {
            get {
                object obj = ResourceManager.GetObject("Forward_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Forward_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Forward_mouseOver {
            get {
                object obj = ResourceManager.GetObject("Forward_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Forward_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Forward_normal {
            get {
                object obj = ResourceManager.GetObject("Forward_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Forward_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Forward_push {
            get {
                object obj = ResourceManager.GetObject("Forward_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTop_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTop_disable {
            get {
                object obj = ResourceManager.GetObject("ForwardTop_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTop_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTop_Hold {
            get {
                object obj = ResourceManager.GetObject("ForwardTop_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTop_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTop_mouseOver {
            get {
                object obj = ResourceManager.GetObject("ForwardTop_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTop_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTop_normal {
            get {
                object obj = ResourceManager.GetObject("ForwardTop_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTop_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTop_push {
            get {
                object obj = ResourceManager.GetObject("ForwardTop_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTopL_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTopL_disable {
            get {
                object obj = ResourceManager.GetObject("ForwardTopL_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTopL_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTopL_Hold {
            get {
                object obj = ResourceManager.GetObject("ForwardTopL_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTopL_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTopL_mouseOver {
            get {
                object obj = ResourceManager.GetObject("ForwardTopL_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTopL_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTopL_normal {
            get {
                object obj = ResourceManager.GetObject("ForwardTopL_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("ForwardTopL_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap ForwardTopL_push {
            get {
                object obj = ResourceManager.GetObject("ForwardTopL_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Junpbtn_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Junpbtn_disable {
            get {
                object obj = ResourceManager.GetObject("Junpbtn_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Junpbtn_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Junpbtn_Hold {
            get {
                object obj = ResourceManager.GetObject("Junpbtn_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Junpbtn_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Junpbtn_mouseOver {
            get {
                object obj = ResourceManager.GetObject("Junpbtn_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Junpbtn_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Junpbtn_normal {
            get {
                object obj = ResourceManager.GetObject("Junpbtn_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Junpbtn_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Junpbtn_push {
            get {
                object obj = ResourceManager.GetObject("Junpbtn_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("pause_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap pause_disable {
            get {
                object obj = ResourceManager.GetObject("pause_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("pause_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap pause_Hold {
            get {
                object obj = ResourceManager.GetObject("pause_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("pause_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap pause_mouseOver {
            get {
                object obj = ResourceManager.GetObject("pause_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("pause_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap pause_normal {
            get {
                object obj = ResourceManager.GetObject("pause_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("pause_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap pause_push {
            get {
                object obj = ResourceManager.GetObject("pause_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("play_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap play_disable {
            get {
                object obj = ResourceManager.GetObject("play_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("play_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap play_Hold {
            get {
                object obj = ResourceManager.GetObject("play_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("play_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap play_mouseOver {
            get {
                object obj = ResourceManager.GetObject("play_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("play_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap play_normal {
            get {
                object obj = ResourceManager.GetObject("play_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("play_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap play_push {
            get {
                object obj = ResourceManager.GetObject("play_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Rew_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Rew_disable {
            get {
                object obj = ResourceManager.GetObject("Rew_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Rew_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Rew_Hold {
            get {
                object obj = ResourceManager.GetObject("Rew_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Rew_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Rew_mouseOver {
            get {
                object obj = ResourceManager.GetObject("Rew_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Rew_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Rew_normal {
            get {
                object obj = ResourceManager.GetObject("Rew_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Rew_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Rew_push {
            get {
                object obj = ResourceManager.GetObject("Rew_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("REW_SKIP_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap REW_SKIP_disable {
            get {
                object obj = ResourceManager.GetObject("REW_SKIP_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("REW_SKIP_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap REW_SKIP_Hold {
            get {
                object obj = ResourceManager.GetObject("REW_SKIP_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("REW_SKIP_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap REW_SKIP_mouseOver {
            get {
                object obj = ResourceManager.GetObject("REW_SKIP_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("REW_SKIP_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap REW_SKIP_normal {
            get {
                object obj = ResourceManager.GetObject("REW_SKIP_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("REW_SKIP_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap REW_SKIP_push {
            get {
                object obj = ResourceManager.GetObject("REW_SKIP_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Stop_disable.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_disable {
            get {
                object obj = ResourceManager.GetObject("Stop_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Stop_Hold.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Hold {
            get {
                object obj = ResourceManager.GetObject("Stop_Hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Stop_mouseOver.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_mouseOver {
            get {
                object obj = ResourceManager.GetObject("Stop_mouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Stop_normal.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_normal {
            get {
                object obj = ResourceManager.GetObject("Stop_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ((System.Drawing.Bitmap)(resources.GetObject("Stop_push.Image"))) 的 Bitmap 類型。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_push {
            get {
                object obj = ResourceManager.GetObject("Stop_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
