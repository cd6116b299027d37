/*
 * Contract for any object offering a parameterless Reset operation.
 */
namespace AdminTools.Panels.Preferences;

public interface IResetable
{
    void Reset();
}
