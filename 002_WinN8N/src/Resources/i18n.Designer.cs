namespace WinN8N.Resources {
    
   
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class i18n {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal i18n() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WinN8N.Resources.i18n", typeof(i18n).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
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
        
        internal static string about {
            get {
                return ResourceManager.GetString("about", resourceCulture);
            }
        }
        
        internal static string aboutN8N {
            get {
                return ResourceManager.GetString("aboutN8N", resourceCulture);
            }
        }
        
        internal static string allowToolUsage {
            get {
                return ResourceManager.GetString("allowToolUsage", resourceCulture);
            }
        }
        
        internal static string baseWebhook {
            get {
                return ResourceManager.GetString("baseWebhook", resourceCulture);
            }
        }
        
        internal static string buttonTextQr {
            get {
                return ResourceManager.GetString("buttonTextQr", resourceCulture);
            }
        }
        
        internal static string confirmCloseTitle {
            get {
                return ResourceManager.GetString("confirmCloseTitle", resourceCulture);
            }
        }
        
        internal static string confirmExit {
            get {
                return ResourceManager.GetString("confirmExit", resourceCulture);
            }
        }
        
        internal static string connectionError {
            get {
                return ResourceManager.GetString("connectionError", resourceCulture);
            }
        }
        
        internal static string convertTextQr {
            get {
                return ResourceManager.GetString("convertTextQr", resourceCulture);
            }
        }
        
        internal static string creatingSession {
            get {
                return ResourceManager.GetString("creatingSession", resourceCulture);
            }
        }
        
        internal static string disclaimerMain {
            get {
                return ResourceManager.GetString("disclaimerMain", resourceCulture);
            }
        }
        
        internal static string downloading {
            get {
                return ResourceManager.GetString("downloading", resourceCulture);
            }
        }
        
        internal static string enableTelemetry {
            get {
                return ResourceManager.GetString("enableTelemetry", resourceCulture);
            }
        }
        
        internal static string errorGeneratingQrImage {
            get {
                return ResourceManager.GetString("errorGeneratingQrImage", resourceCulture);
            }
        }
        
        internal static string existingInstance {
            get {
                return ResourceManager.GetString("existingInstance", resourceCulture);
            }
        }
        
        internal static string exit {
            get {
                return ResourceManager.GetString("exit", resourceCulture);
            }
        }
        
        internal static string extras {
            get {
                return ResourceManager.GetString("extras", resourceCulture);
            }
        }
        
        internal static string file {
            get {
                return ResourceManager.GetString("file", resourceCulture);
            }
        }
        
        internal static string generateNewQR {
            get {
                return ResourceManager.GetString("generateNewQR", resourceCulture);
            }
        }
        
        internal static string getQRcode {
            get {
                return ResourceManager.GetString("getQRcode", resourceCulture);
            }
        }
        
        internal static string install {
            get {
                return ResourceManager.GetString("install", resourceCulture);
            }
        }
        
        internal static string installationComplete {
            get {
                return ResourceManager.GetString("installationComplete", resourceCulture);
            }
        }
        
        internal static string installationCompleteWhatsapp {
            get {
                return ResourceManager.GetString("installationCompleteWhatsapp", resourceCulture);
            }
        }
        
        internal static string installationError {
            get {
                return ResourceManager.GetString("installationError", resourceCulture);
            }
        }
        
        internal static string minimizeMessage {
            get {
                return ResourceManager.GetString("minimizeMessage", resourceCulture);
            }
        }
        
        internal static string n8nReady {
            get {
                return ResourceManager.GetString("n8nReady", resourceCulture);
            }
        }
        
        internal static string ngrokAuthtokenSave {
            get {
                return ResourceManager.GetString("ngrokAuthtokenSave", resourceCulture);
            }
        }
        
        internal static string ngrokDisclaimer {
            get {
                return ResourceManager.GetString("ngrokDisclaimer", resourceCulture);
            }
        }
        
        internal static string ngrokGetUri {
            get {
                return ResourceManager.GetString("ngrokGetUri", resourceCulture);
            }
        }
        
        internal static string ngrokInstructions {
            get {
                return ResourceManager.GetString("ngrokInstructions", resourceCulture);
            }
        }
        
        internal static string ngrokTerms {
            get {
                return ResourceManager.GetString("ngrokTerms", resourceCulture);
            }
        }
        
        internal static string Notice {
            get {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }
        
        internal static string port {
            get {
                return ResourceManager.GetString("port", resourceCulture);
            }
        }
        
        internal static string processNotFound {
            get {
                return ResourceManager.GetString("processNotFound", resourceCulture);
            }
        }
        
        internal static string processStopped {
            get {
                return ResourceManager.GetString("processStopped", resourceCulture);
            }
        }
        
        internal static string programAlreadyRunning {
            get {
                return ResourceManager.GetString("programAlreadyRunning", resourceCulture);
            }
        }
        
        internal static string qrGeneratedNotFound {
            get {
                return ResourceManager.GetString("qrGeneratedNotFound", resourceCulture);
            }
        }
        
        internal static string qrNotAvailable {
            get {
                return ResourceManager.GetString("qrNotAvailable", resourceCulture);
            }
        }
        
        internal static string ready {
            get {
                return ResourceManager.GetString("ready", resourceCulture);
            }
        }
        
        internal static string register {
            get {
                return ResourceManager.GetString("register", resourceCulture);
            }
        }
        
        internal static string regWebhook {
            get {
                return ResourceManager.GetString("regWebhook", resourceCulture);
            }
        }
        
        internal static string reinstall {
            get {
                return ResourceManager.GetString("reinstall", resourceCulture);
            }
        }
        
        internal static string restartRequired {
            get {
                return ResourceManager.GetString("restartRequired", resourceCulture);
            }
        }
        
        internal static string saveBtn {
            get {
                return ResourceManager.GetString("saveBtn", resourceCulture);
            }
        }
        
        internal static string sessionStarted {
            get {
                return ResourceManager.GetString("sessionStarted", resourceCulture);
            }
        }
        
        internal static string sessionStartingError {
            get {
                return ResourceManager.GetString("sessionStartingError", resourceCulture);
            }
        }
        
        internal static string start {
            get {
                return ResourceManager.GetString("start", resourceCulture);
            }
        }
        
        internal static string starting {
            get {
                return ResourceManager.GetString("starting", resourceCulture);
            }
        }
        
        internal static string stop {
            get {
                return ResourceManager.GetString("stop", resourceCulture);
            }
        }
        
        internal static string stopping {
            get {
                return ResourceManager.GetString("stopping", resourceCulture);
            }
        }
        
        internal static string telegram {
            get {
                return ResourceManager.GetString("telegram", resourceCulture);
            }
        }
        
        internal static string uiLanguage {
            get {
                return ResourceManager.GetString("uiLanguage", resourceCulture);
            }
        }
        
        internal static string unofficialAPI {
            get {
                return ResourceManager.GetString("unofficialAPI", resourceCulture);
            }
        }
        
        internal static string update {
            get {
                return ResourceManager.GetString("update", resourceCulture);
            }
        }
        
        internal static string updateErrorStarting {
            get {
                return ResourceManager.GetString("updateErrorStarting", resourceCulture);
            }
        }
        
        internal static string updateN8N {
            get {
                return ResourceManager.GetString("updateN8N", resourceCulture);
            }
        }
        
        internal static string updateProgram {
            get {
                return ResourceManager.GetString("updateProgram", resourceCulture);
            }
        }
        
        internal static string updaterError {
            get {
                return ResourceManager.GetString("updaterError", resourceCulture);
            }
        }
        
        internal static string updaterNotFound {
            get {
                return ResourceManager.GetString("updaterNotFound", resourceCulture);
            }
        }
        
        internal static string waitAwhile {
            get {
                return ResourceManager.GetString("waitAwhile", resourceCulture);
            }
        }
        
        internal static string waitForInstallationToFinish {
            get {
                return ResourceManager.GetString("waitForInstallationToFinish", resourceCulture);
            }
        }
        
        internal static string waiting {
            get {
                return ResourceManager.GetString("waiting", resourceCulture);
            }
        }
        
        internal static string whatsapp {
            get {
                return ResourceManager.GetString("whatsapp", resourceCulture);
            }
        }
        
        internal static string whatsappReady {
            get {
                return ResourceManager.GetString("whatsappReady", resourceCulture);
            }
        }
        
        internal static string whatsappReinstalled {
            get {
                return ResourceManager.GetString("whatsappReinstalled", resourceCulture);
            }
        }
        
        internal static string whatsappUnofficial {
            get {
                return ResourceManager.GetString("whatsappUnofficial", resourceCulture);
            }
        }
        
        internal static string whatsappUnspectedClose {
            get {
                return ResourceManager.GetString("whatsappUnspectedClose", resourceCulture);
            }
        }
    }
}
