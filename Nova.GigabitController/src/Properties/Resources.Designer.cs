namespace Nova.GigabitController.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Nova.GigabitController.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string BUILD_VERSION
        {
            get
            {
                return ResourceManager.GetString("BUILD_VERSION", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap main
        {
            get
            {
                object obj = ResourceManager.GetObject("main", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap newLayout
        {
            get
            {
                object obj = ResourceManager.GetObject("newLayout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 亮度
        {
            get
            {
                object obj = ResourceManager.GetObject("亮度", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 全局控制
        {
            get
            {
                object obj = ResourceManager.GetObject("全局控制", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 多功能卡管理
        {
            get
            {
                object obj = ResourceManager.GetObject("多功能卡管理", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 数据库管理
        {
            get
            {
                object obj = ResourceManager.GetObject("数据库管理", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 显示屏设置
        {
            get
            {
                object obj = ResourceManager.GetObject("显示屏设置", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 校正
        {
            get
            {
                object obj = ResourceManager.GetObject("校正", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 画面控制
        {
            get
            {
                object obj = ResourceManager.GetObject("画面控制", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 监控
        {
            get
            {
                object obj = ResourceManager.GetObject("监控", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
