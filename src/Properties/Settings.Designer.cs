namespace SEOConsultant.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www." +
            "w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n " +
            " <string>a</string>\r\n  <string>about</string>\r\n  <string>above</string>\r\n  <s" +
            "tring>after</string>\r\n  <string>again</string>\r\n  <string>against</string>\r\n  " +
            "<string>all</string>\r\n  <string>am</string>\r\n  <string>an</string>\r\n  <string" +
            ">and</string>\r\n  <string>any</string>\r\n  <string>are</string>\r\n  <string>aren" +
            "\'t</string>\r\n  <string>as</string>\r\n  <string>at</string>\r\n  <string>be</stri" +
            "ng>\r\n  <string>because</string>\r\n  <string>been</string>\r\n  <string>before</st" +
            "ring>\r\n  <string>being</string>\r\n  <string>below</string>\r\n  <string>between<" +
            "/string>\r\n  <string>both</string>\r\n  <string>but</string>\r\n  <string>by</strin" +
            "g>\r\n  <string>can\'t</string>\r\n  <string>cannot</string>\r\n  <string>could</strin" +
            "g>\r\n  <string>couldn\'t</string>\r\n  <string>did</string>\r\n  <string>didn\'t</stri" +
            "ng>\r\n  <string>do</string>\r\n  <string>does</string>\r\n  <string>doesn\'t</string" +
            ">\r\n  <string>doing</string>\r\n  <string>don\'t</string>\r\n  <string>down</string>\r" +
            "\n  <string>during</string>\r\n  <string>each</string>\r\n  <string>few</string>\r\n  " +
            "<string>for</string>\r\n  <string>from</string>\r\n  <string>further</string>\r\n  <" +
            "string>had</string>\r\n  <string>hadn\'t</string>\r\n  <string>has</string>\r\n  <stri" +
            "ng>hasn\'t</string>\r\n  <string>have</string>\r\n  <string>haven\'t</string>\r\n  <strin" +
            "g>having</string>\r\n  <string>he</string>\r\n  <string>he\'d</string>\r\n  <string>he" +
            "\'ll</string>\r\n  <string>he\'s</string>\r\n  <string>her</string>\r\n  <string>here<" +
            "/string>\r\n  <string>here\'s</string>\r\n  <string>hers</string>\r\n  <string>herse" +
            "lf</string>\r\n  <string>him</string>\r\n  <string>himself</string>\r\n  <string>his" +
            "</string>\r\n  <string>how</string>\r\n  <string>how\'s</string>\r\n  <string>i</stri" +
            "ng>\r\n  <string>i\'d</string>\r\n  <string>i\'ll</string>\r\n  <string>i\'m</string>\r\n  <s" +
            "tring>i\'ve</string>\r\n  <string>if</string>\r\n  <string>in</string>\r\n  <string>into" +
            "</string>\r\n  <string>is</string>\r\n  <string>isn\'t</string>\r\n  <string>it</str" +
            "ing>\r\n  <string>it\'s</string>\r\n  <string>its</string>\r\n  <string>itself</string" +
            ">\r\n  <string>let\'s</string>\r\n  <string>me</string>\r\n  <string>more</string>\r\n  <" +
            "string>most</string>\r\n  <string>mustn\'t</string>\r\n  <string>my</string>\r\n  <stri" +
            "ng>myself</string>\r\n  <string>no</string>\r\n  <string>nor</string>\r\n  <string>not" +
            "</string>\r\n  <string>of</string>\r\n  <string>off</string>\r\n  <string>on</string>" +
            "\r\n  <string>once</string>\r\n  <string>only</string>\r\n  <string>or</string>\r\n  <s" +
            "tring>other</string>\r\n  <string>ought</string>\r\n  <string>our</string>\r\n  <stri" +
            "ng>ours</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection StopWords {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["StopWords"]));
            }
            set {
                this["StopWords"] = value;
            }
        }
    }
}
