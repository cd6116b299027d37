/*
 * Directory entry contract exposing only the caption text to display.
 */
namespace AdminTools.DataModels;

public interface IDirectoryElem
{
  string DisplayCaption { get; }
}
