using Oblatia.AdminTools.DataModel.Dialogs;

namespace AdminTools.Dialogs;

/// <summary>A dialog that asks a question: its title and its text.</summary>
public record MessageDialog(string Title, string Message) : IDialog;
