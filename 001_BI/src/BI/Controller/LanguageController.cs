/*
 * Keeps the UI language in one static property and builds every view text as a table from language
 * to string through Texts, which takes the seven texts in a fixed parameter order starting with
 * German. Views read the public tables directly with CurrentLanguage as the key. The private
 * tables hold format strings that only the methods below fill with counts, an application name or
 * a prerequisite name. Nothing is cached per language, so setting CurrentLanguage changes what
 * every later lookup and format call returns. Status texts are looked up by the group's computed
 * status first and by language second.
 */
using BI.Model;

namespace BI.Controller
{
    /// <summary>
    /// Holds the current UI language and the texts of the views in all seven languages.
    /// </summary>
    public static class LanguageController
    {
        /// <summary>
        /// Starts as English, the language of the designer texts.
        /// </summary>
        public static LanguageType CurrentLanguage { get; set; } = LanguageType.English;

        /// <summary>
        /// Like every table here, this is built once when the class is first used. The property is
        /// get-only, but the dictionary it returns can still be changed by callers.
        /// </summary>
        public static Dictionary<LanguageType, string> NeedHelp { get; } = Texts(
            "Brauchen Sie Hilfe?", "Need help?", "¿Necesita ayuda?", "Besoin d'aide ?", "Hulp nodig?", "Precisa de ajuda?", "ヘルプが必要ですか？");

        /// <summary>
        /// The German argument comes first and English second because Texts takes the languages in
        /// that order, not in the order of the English designer texts.
        /// </summary>
        public static Dictionary<LanguageType, string> DownloadButtonTranslations { get; } = Texts(
            "Herunterladen und installieren", "Download and install", "Descargar e instalar", "Télécharger et installer", "Downloaden en installeren", "Baixar e instalar", "ダウンロードしてインストール");

        public static Dictionary<LanguageType, string> LabelCustomizeTranslations { get; } = Texts(
            "Anpassen", "Customize", "Personalizar", "Personnaliser", "Aanpassen", "Personalizar", "カスタマイズ");

        /// <summary>
        /// The trailing dots mark the state while cancelling runs; the text of the next table
        /// replaces it once cancelling has finished.
        /// </summary>
        public static Dictionary<LanguageType, string> LabelCancellingInstallationTranslations { get; } = Texts(
            "Installation wird abgebrochen...", "Cancelling installation...", "Cancelando la instalación...", "Annulation de l'installation...", "Installatie wordt geannuleerd...", "Cancelando a instalação...", "インストールをキャンセルしています...");

        public static Dictionary<LanguageType, string> LabelInstallationCanceledTranslations { get; } = Texts(
            "Installation abgebrochen", "Installation canceled", "Instalación cancelada", "Installation annulée", "Installatie geannuleerd", "Instalação cancelada", "インストールがキャンセルされました");

        public static Dictionary<LanguageType, string> CancelButtonTranslations { get; } = Texts(
            "Abbrechen", "Cancel", "Cancelar", "Annuler", "Annuleren", "Cancelar", "キャンセル");

        public static Dictionary<LanguageType, string> BackButtonTranslations { get; } = Texts(
            "Zurück", "Back", "Atrás", "Retour", "Terug", "Voltar", "戻る");

        /// <summary>
        /// The back, cancel and finish captions are short single words or phrases, so they fit the
        /// fixed buttons in every language.
        /// </summary>
        public static Dictionary<LanguageType, string> FinishButtonTranslations { get; } = Texts(
            "Fertig stellen", "Finish", "Finalizar", "Terminer", "Voltooien", "Concluir", "完了");

        public static Dictionary<LanguageType, string> LabelInstallationDetailsTranslations { get; } = Texts(
            "Installationsdetails", "Installation details", "Detalles de la instalación", "Détails de l'installation", "Installatiedetails", "Detalhes da instalação", "インストールの詳細");

        public static Dictionary<LanguageType, string> LabelAbout { get; } = Texts(
            "Info", "About", "Acerca de", "À propos", "Over", "Sobre", "バージョン情報");

        /// <summary>
        /// Both version labels end with a space, so the caller can append the number directly.
        /// French also keeps a space before the colon.
        /// </summary>
        public static Dictionary<LanguageType, string> LabelVersion { get; } = Texts(
            "Version: ", "Version: ", "Versión: ", "Version : ", "Versie: ", "Versão: ", "バージョン: ");

        public static Dictionary<LanguageType, string> LabelConfigurationVersion { get; } = Texts(
            "Konfigurationsversion: ", "Configuration version: ", "Versión de configuración: ", "Version de la configuration : ", "Configuratieversie: ", "Versão da configuração: ", "構成バージョン: ");

        public static Dictionary<LanguageType, string> LabelCopyright { get; } = Texts(
            "© 2015 - 2024 Northwind Software BV. Alle Rechte vorbehalten.",
            "© 2015 - 2024 Northwind Software BV. All rights reserved.",
            "© 2015 - 2024 Northwind Software BV. Todos los derechos reservados.",
            "© 2015 - 2024 Northwind Software BV. Tous droits réservés.",
            "© 2015 - 2024 Northwind Software BV. Alle rechten voorbehouden.",
            "© 2015 - 2024 Northwind Software BV. Todos os direitos reservados.",
            "© 2015 - 2024 Northwind Software BV. 無断転載を禁じます。");

        public static Dictionary<LanguageType, string> LabelTerms { get; } = Texts(
            "Allgemeine Geschäftsbedingungen", "Terms and Conditions", "Términos y condiciones", "Conditions générales", "Algemene voorwaarden", "Termos e condições", "利用規約");

        public static Dictionary<LanguageType, string> LabelChange { get; } = Texts(
            "Ändern", "Change", "Cambiar", "Modifier", "Wijzigen", "Alterar", "変更");

        /// <summary>
        /// The note is a single sentence per language, shown as one label text.
        /// </summary>
        public static Dictionary<LanguageType, string> LabelNote { get; } = Texts(
            "Hinweis: Alle Add-ons werden in den Ordnern der jeweiligen Anwendungen installiert.",
            "Note: All add-ons are installed in the corresponding application folders.",
            "Nota: Todos los complementos se instalan en las carpetas de las aplicaciones correspondientes.",
            "Remarque : tous les compléments sont installés dans les dossiers des applications correspondantes.",
            "Opmerking: alle add-ons worden in de mappen van de betreffende toepassingen geïnstalleerd.",
            "Nota: Todos os suplementos são instalados nas pastas das aplicações correspondentes.",
            "注: すべてのアドオンは、対応するアプリケーションのフォルダーにインストールされます。");

        public static Dictionary<LanguageType, string> SettingsTitle { get; } = Texts(
            "Einstellungen", "Settings", "Configuración", "Paramètres", "Instellingen", "Configurações", "設定");

        public static Dictionary<LanguageType, string> LanguageGroupTitle { get; } = Texts(
            "Sprache", "Language", "Idioma", "Langue", "Taal", "Idioma", "言語");

        /// <summary>
        /// Group title for the install location setting; the product name in it is kept
        /// untranslated in every language.
        /// </summary>
        public static Dictionary<LanguageType, string> InstallLocationGroupTitle { get; } = Texts(
            "Installationsort von Zoom", "Location of Zoom installation", "Ubicación de la instalación de Zoom", "Emplacement de l'installation de Zoom", "Installatielocatie van Zoom", "Local de instalação do Zoom", "Zoom のインストール先");

        /// <summary>
        /// Private because the text holds placeholders. {0} is the current product number and {1}
        /// is the total; only DownloadingProductTranslations fills them.
        /// </summary>
        private static readonly Dictionary<LanguageType, string> DownloadingProduct = Texts(
            "Herunterladen: Produkt {0} von {1}...", "Downloading: product {0} from {1}...", "Descargando: producto {0} de {1}...", "Téléchargement : produit {0} sur {1}...", "Downloaden: product {0} van {1}...", "Baixando: produto {0} de {1}...", "ダウンロード中: 製品 {0} / {1}...");

        private static readonly Dictionary<LanguageType, string> InstallingProduct = Texts(
            "Installieren: Produkt {0} von {1}...", "Installing: product {0} from {1}...", "Instalando: producto {0} de {1}...", "Installation : produit {0} sur {1}...", "Installeren: product {0} van {1}...", "Instalando: produto {0} de {1}...", "インストール中: 製品 {0} / {1}...");

        /// <summary>
        /// {0} appears twice and both take the same argument, so a single application name fills
        /// the whole sentence.
        /// </summary>
        private static readonly Dictionary<LanguageType, string> CloseApplication = Texts(
            "{0} wird ausgeführt. Schließen Sie {0} und klicken Sie auf Ja, um fortzufahren, oder auf Nein, um dieses Produkt zu überspringen.",
            "{0} is running. Close {0} and click Yes to continue, or No to skip this product.",
            "{0} se está ejecutando. Cierre {0} y haga clic en Sí para continuar o en No para omitir este producto.",
            "{0} est en cours d'exécution. Fermez {0} et cliquez sur Oui pour continuer ou sur Non pour ignorer ce produit.",
            "{0} is actief. Sluit {0} en klik op Ja om door te gaan, of op Nee om dit product over te slaan.",
            "{0} está em execução. Feche {0} e clique em Sim para continuar ou em Não para ignorar este produto.",
            "{0} が実行中です。{0} を閉じて [はい] をクリックすると続行し、[いいえ] をクリックするとこの製品をスキップします。");

        /// <summary>
        /// Only these three statuses have a text, so any other value from GetInstallationStatusType
        /// makes the lookup throw KeyNotFoundException. Only the PrerequisitesNotInstalled texts
        /// contain a placeholder. For a group with no products, FirstOrDefault yields null, which
        /// string.Format renders as empty. English then gives " not installed", and Trim turns that
        /// into "not installed".
        /// </summary>
        private static readonly Dictionary<InstallationStatusType, Dictionary<LanguageType, string>> InstallationStatus = new()
        {
            { InstallationStatusType.UpToDate, Texts("Aktuell", "Up to date", "Actualizado", "À jour", "Up-to-date", "Atualizado", "最新") },
            { InstallationStatusType.UpdateAvailable, Texts("Update verfügbar", "Update available", "Actualización disponible", "Mise à jour disponible", "Update beschikbaar", "Atualização disponível", "アップデートがあります") },
            { InstallationStatusType.PrerequisitesNotInstalled, Texts("{0} nicht installiert", "{0} not installed", "{0} no instalado", "{0} non installé", "{0} niet geïnstalleerd", "{0} não instalado", "{0} がインストールされていません") }
        };

        /// <summary>
        /// For example, with English current and the arguments ("2", "5"), this returns
        /// "Downloading: product 2 from 5...". The counts are passed as strings and inserted
        /// unchanged.
        /// </summary>
        public static string DownloadingProductTranslations(string current, string total) => string.Format(DownloadingProduct[CurrentLanguage], current, total);

        /// <summary>
        /// Same pattern as the download text, using the installing table. For example, ("1", "3")
        /// in German gives "Installieren: Produkt 1 von 3...".
        /// </summary>
        public static string InstallingProductTranslations(string current, string total) => string.Format(InstallingProduct[CurrentLanguage], current, total);

        /// <summary>
        /// Asks to close the named host application before its add-on is installed.
        /// </summary>
        public static string CloseApplicationTranslations(string applicationName) => string.Format(CloseApplication[CurrentLanguage], applicationName);

        /// <summary>
        /// The group's status as text; a missing host is named by the first product's
        /// PrerequisitesName.
        /// </summary>
        public static string InstallationStatusTranslations(ProductGroup productGroup) =>
            string.Format(InstallationStatus[productGroup.GetInstallationStatusType()][CurrentLanguage], productGroup.Products.FirstOrDefault()?.PrerequisitesName).Trim();

        /// <summary>
        /// Takes the texts in the order of LanguageType.
        /// </summary>
        private static Dictionary<LanguageType, string> Texts(string german, string english, string spanish, string french, string dutch, string portugese, string japanese) => new()
        {
            { LanguageType.German, german },
            { LanguageType.English, english },
            { LanguageType.Spanish, spanish },
            { LanguageType.French, french },
            { LanguageType.Dutch, dutch },
            { LanguageType.Portugese, portugese },
            { LanguageType.Japanese, japanese }
        };
    }
}
