namespace GenBLLayer.Properties {
    /// <summary>
    ///   Lớp tài nguyên kiểu mạnh dùng để tra cứu các chuỗi đã được bản địa hóa, v.v.
    /// </summary>
    // Lớp này được MSBuild lớp tạo ra thông qua một công cụ như ResGen hoặc Visual Studio.
    // Để thêm hoặc gỡ bỏ thành viên, chỉnh sửa tệp .ResX, sau đó chạy lại ResGen
    // với tùy chọn /str hoặc xây dựng lại dự án VS của bạn.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// While this is null, lookups use the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Trả về thể hiện bộ nhớ cache ResourceManager được sử dụng bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only on the first access and the same instance is returned
                // afterwards.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This name must match the embedded resource's manifest name in this assembly;
                    // a mismatch fails only when a string is looked up.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GenBLLayer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện hành cho tất cả
        ///   tra cứu tài nguyên bằng cách sử dụng lớp tài nguyên kiểu mạnh này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so a value set here applies to every thread's lookups.
            set {
                resourceCulture = value;
            }
        }
    }
}
