/*
 * Gives strongly typed access to the embedded StepViewer.AppResource resources: bitmaps, one icon
 * and several byte arrays. One ResourceManager is created lazily on first use, and every property
 * shares it. Each property looks up a fixed key using the optional Culture override, then casts
 * the result to its declared type. Setting Culture before a read changes which localized set is
 * searched. Leaving it null uses the calling thread's current UI culture.
 */
namespace StepViewer {

    using System;
    using System.Reflection;

    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder" , "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResource {
        /// <summary>
        /// Cached manager; it stays null until the ResourceManager property is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture override passed to every lookup; null means the thread's CurrentUICulture is
        /// used.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance" , "CA1811:AvoidUncalledPrivateCode")]
        internal AppResource() {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ( object.ReferenceEquals(resourceMan , null) ) {
                    // The base name must equal the embedded .resources name, namespace plus class,
                    // or lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StepViewer.AppResource" , typeof(AppResource).Assembly);
                    // Built in a local first, so the field is only ever given a fully constructed
                    // manager.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Null unless a caller has set it.
                return resourceCulture;
            }
            set {
                // Affects only lookups made after this assignment; values already returned keep
                // the culture they were read with.
                resourceCulture = value;
            }
        }
        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ab_a {
            get {
                // GetObject returns null for a missing key, so the cast yields null. A stored
                // resource of another type makes the cast throw InvalidCastException.
                object obj = ResourceManager.GetObject("ab_a" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ab_b {
            get {
                // Keys are matched case-sensitively, so each string must equal the resource name
                // exactly as it was added.
                object obj = ResourceManager.GetObject("ab_b" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        internal static System.Drawing.Icon applicationIcon {
            get {
                // Cast to Icon rather than Bitmap, so this entry must be stored as an icon.
                object obj = ResourceManager.GetObject("applicationIcon" , resourceCulture);
                return ( (System.Drawing.Icon) (obj) );
            }
        }

        /// <summary>
        ///   (Byte[]) に型 System.Byte[] のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] assist_tick {
            get {
                // Byte resources come back as raw arrays; any decoding is left to the caller.
                object obj = ResourceManager.GetObject("assist_tick" , resourceCulture);
                return ( (byte[]) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap center {
            get {
                // Same pattern: fixed key, shared manager, current Culture override.
                object obj = ResourceManager.GetObject("center" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap clap {
            get {
                // If a culture-specific version of this key exists for Culture, it is preferred
                // over the neutral one.
                object obj = ResourceManager.GetObject("clap" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap error {
            get {
                // The key is the plain lowercase word; renaming the resource requires changing
                // this string too.
                object obj = ResourceManager.GetObject("error" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap grip {
            get {
                // Each read performs a fresh lookup; only the manager is cached at this level.
                object obj = ResourceManager.GetObject("grip" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap hand {
            get {
                // Returns null rather than throwing when the key is absent.
                object obj = ResourceManager.GetObject("hand" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Loop {
            get {
                // Capitalised key; it must stay "Loop" to match the stored name.
                object obj = ResourceManager.GetObject("Loop" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Byte[]) に型 System.Byte[] のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] metronome {
            get {
                // Raw bytes as stored; cast to byte[], so a non-binary resource would throw.
                object obj = ResourceManager.GetObject("metronome" , resourceCulture);
                return ( (byte[]) (obj) );
            }
        }

        /// <summary>
        ///   (Byte[]) に型 System.Byte[] のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] mine {
            get {
                // Another byte-array entry, read the same way as metronome and assist_tick.
                object obj = ResourceManager.GetObject("mine" , resourceCulture);
                return ( (byte[]) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Open {
            get {
                // Capitalised key like Loop, Play, Pause, Stop and Rewind.
                object obj = ResourceManager.GetObject("Open" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Pause {
            get {
                // Looked up independently of Play; the two are separate entries.
                object obj = ResourceManager.GetObject("Pause" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Play {
            get {
                object obj = ResourceManager.GetObject("Play" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Rewind {
            get {
                object obj = ResourceManager.GetObject("Rewind" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap setting {
            get {
                // Lowercase key, unlike the capitalised control images nearby.
                object obj = ResourceManager.GetObject("setting" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject("Stop" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap up {
            get {
                // Separate entry from upleft; each key maps to its own bitmap.
                object obj = ResourceManager.GetObject("up" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }

        /// <summary>
        ///   (Bitmap) に型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap upleft {
            get {
                // Last lookup; it follows the same null-on-missing, throw-on-wrong-type rule.
                object obj = ResourceManager.GetObject("upleft" , resourceCulture);
                return ( (System.Drawing.Bitmap) (obj) );
            }
        }
    }
}
