/*
 * Dialog outcomes; lowercase none is value zero, so an unset result reads as none.
 */
namespace AdminTools.Dialogs;

public enum AdminToolsDialogResult
{
  none,
  Submit,
  Cancel
}
