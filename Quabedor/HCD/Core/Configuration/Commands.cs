/*
 * Holds the fixed protocol text exchanged with a device: each query is XML text ending in a
 * newline, with {0} and {1} slots to be filled by string.Format. Each response constant is either
 * a regular expression, using .+ wildcards and sometimes named groups, or the exact text of a
 * successful reply. Pairs such as SetConfigResponse and SetConfigGoodResponse let a reply be
 * recognised by the first and judged successful by the second.
 */
using System;

namespace Quabedor.HCD.Core.Configuration
{
    public class Commands
    {
        /// <summary>
        /// Ends in carriage return and line feed rather than the lone newline that the XML queries
        /// end with.
        /// </summary>
        public const string HCDQuery = "\u001B{_CLC:HCD}\r\n";
        /// <summary>
        /// As a regular expression this matches any text that contains Connected, so leading echo
        /// or other text before it does not prevent a match.
        /// </summary>
        public const string HCDResponse = @".*Connected";
        public const string HCDGoodResponse = "Connected";
        /// <summary>
        /// Same text as HCDQuery.
        /// </summary>
        public const string HCDQueryEcho = "\u001B{_CLC:HCD}\r\n";

        public const string RequestConnectQuery = "<DevInfo Action=\"RQ_CONN\"></DevInfo>\n";
        public const string RequestConnectResponse = "<DevInfo Action=\"ACK_CONN\" Status=\".+\"></DevInfo>";
        public const string RequestConnectGoodResponse = "<DevInfo Action=\"ACK_CONN\" Status=\"OK\"></DevInfo>";

        public const string SystemInfoQuery = "<DevInfo Action=\"SYSTEMINFO\"></DevInfo>\n";
        public const string SystemInfoResponse = "<DevInfo Action=\"SYSTEMINFO\" Status=\"OK\">.+</DevInfo>";

        public const string EndSessionQuery = "<DevInfo Action=\"END_CONN\"></DevInfo>\n";
        /// <summary>
        /// Unlike most patterns it fixes only the start of the element name and needs whitespace
        /// before Status, so it accepts any such closing reply that carries a status value.
        /// </summary>
        public const string EndSessionResponse = "<Dev.+\\s+Status=\".+\"></DevInfo>";

        public const string GetFilesQuery = "<DevInfo Action=\"GetFiles\"><File Type=\"{0}\"></File></DevInfo>\n";
        public const string GetFilesResponse = "<DevInfo Action=\"GetFiles\" Status=\".+\">.*</DevInfo>";
        /// <summary>
        /// Looser than GetFilesResponse: it needs no Status attribute, only the opening action and
        /// the closing tag.
        /// </summary>
        public const string GetAliasFilesResponse = "<DevInfo Action=\"GetFiles\".+</DevInfo>";

        public const string GetConfigQuery = "<DevInfo Action=\"GetConfig\"><Group Name=\"Printer Settings\"></Group></DevInfo>\n";
        public const string GetConfigRepsonse = "<DevInfo Action=\"GetConfig\" Status=\"OK\">.+</DevInfo>";

        public const string GetConfigSchemaQuery = "<DevInfo Action=\"GetConfigSchema\"></DevInfo>\n";
        public const string GetConfigSchemaResponse = "<DevInfo Action=\"GetConfigSchema\" Status=\"OK\">.+</DevInfo>";

        /// <summary>
        /// Has no wildcard and no closing tag, so it holds only the literal opening of a schema
        /// reply; EndofGetConfigSchemaResponse holds only the closing tag.
        /// </summary>
        public const string GetConfigSchemaShortResponse = "<DevInfo Action=\"GetConfigSchema\" Status=\"OK\">";
        public const string EndofGetConfigSchemaResponse = @"</DevInfo>";
        public const string TemplateFileQuery = "<DevInfo Action=\"TemplateFile\"></DevInfo>\n";
        public const string TemplateFileResponse = "<DevInfo Action=\"TemplateFile\" Status=\"OK\">.+</DevInfo>";

        public const string SetConfigQuery = "<DevInfo Action=\"SetConfig\">{0}</DevInfo>\n";
        public const string SetConfigResponse = "<DevInfo Action=\"SetConfig\" Status=\".+\"></DevInfo>";
        public const string SetConfigGoodResponse = "<DevInfo Action=\"SetConfig\" Status=\"OK\"></DevInfo>";

        public const string ShellCommandQuery = "<DevInfo Action=\"ShellCommand\"><Command>{0}</Command></DevInfo>\n";
        public const string ShellCommandResponse = "<DevInfo Action=\"ShellCommand\" Status=\"OK\">.+</DevInfo>";
        public const string UploadFileRequestQuery = "<DevInfo Action=\"UploadFile\"><FilePath>{0}</FilePath><Size>{1}</Size></DevInfo>\n";

        public const string FactoryDefaultQuery = "<DevInfo Action=\"FactoryDefault\">{0}</DevInfo>\n";
        public const string FactoryDefaultPattern = "<DevInfo Action=\"FactoryDefault\"><Message>.+</Message></DevInfo>";

        public const string PQWizardRequestQuery = "<DevInfo Action=\"PrintQualityWizard\" Option={0}></DevInfo>\n";
        public const string PQWizardResponsePattern = "<DevInfo Action=\"PrintQualityWizard\".+></DevInfo>";
        /// <summary>
        /// Same shape as PQWizardResponsePattern, but it captures everything between the action
        /// attribute and the final &gt; in the group named result.
        /// </summary>
        public const string PQWizardResponsePattern1 = "<DevInfo Action=\"PrintQualityWizard\"(?<result>.+)></DevInfo>";

        // Query to get print quality settings.
        public const string PQWizardGetSettingsQuery = "<DevInfo Action=\"GetConfig\"><Group Name=\"Printer Settings\"><Group Name=\"Printing\"><Group Name=\"Print Quality\"><Field Name=\"Media Sensitivity\"></Field><Field Name=\"Darkness\"></Field><Field Name=\"Contrast\"></Field></Group></Group></Group></DevInfo>\n";
        public const string PQWizardGetSettingsResponse = "<DevInfo Action=\"GetConfig\" Status=\"OK\">.+</DevInfo>";
        public const string PQWizardGetSettingsResponsePattern = "<DevInfo Action=\"GetConfig\" Status=\".+\"><Group Name=\"Printer Settings\"><Group Name=\"Printing\"><Group Name=\"Print Quality\"><Field Name=\"Media Sensitivity\">.+</Field><Field Name=\"Darkness\">.+</Field><Field Name=\"Contrast\">.+</Field></Group></Group></Group></DevInfo>";
        /// <summary>
        /// Named groups pull the status and the three values out of a reply; for a reply whose
        /// Darkness field holds 10, the darkness group captures 10 because the literal closing
        /// field tag that follows bounds the match.
        /// </summary>
        public const string PQWizardGetSettingsResponsePattern1 = "<DevInfo Action=\"GetConfig\" Status=\"(?<status>.+)\"><Group Name=\"Printer Settings\"><Group Name=\"Printing\"><Group Name=\"Print Quality\"><Field Name=\"Media Sensitivity\">(?<mediaSensitivity>.+)</Field><Field Name=\"Darkness\">(?<darkness>.+)</Field><Field Name=\"Contrast\">(?<contrast>.+)</Field></Group></Group></Group></DevInfo>";

        public const string SetLocalizationQuery = "<DevInfo Action=\"SetLocalization\"><Language>{0}</Language></DevInfo>\n";
        public const string SetLocalizationGoodResponse = "<DevInfo Action=\"SetLocalization\" Status=\"OK\"></DevInfo>";
        public const string SetLocalizationResponse = "<DevInfo Action=\"SetLocalization\" Status=\".+\"></DevInfo>";


        public const string UserAuthenticationQuery = "<DevInfo Action=\"UserAuthentication\"><Username>{0}</Username><Password>{1}</Password></DevInfo>\n";
        public const string UserAuthenticationGoodResponse = "<DevInfo Action=\"UserAuthentication\" Status=\"OK\"></DevInfo>";
        public const string UserAuthenticationPatternResponse = "<DevInfo Action=\"UserAuthentication\" Status=\".+\"></DevInfo>";

    }
}
