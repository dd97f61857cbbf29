// Stands in for the dashboard import library's error codes (DashboardImportLibrary.APP_ERR). The values are
// the connector's own message error codes of the same meaning, so that the text it resolves for a code fits.
namespace DashboardImportLibrary
{
  public enum APP_ERR
  {
    DASH_ERROR_NO_IMPORT_XML = 112,
    DASH_ERROR_IMPORTING_XML_FIELDS = 113,
    DASH_ERROR_ADD_TABLE_ROW = 118,
    DASH_ERROR_EXPORTING_TABLE_FIELD_NAMES = 119,
    DASH_ADD_TABLE_FIELD_FIELDS = 134,
    DASH_ERROR_ADD_NEW_TABLE_FIELD = 135,
  }
}
