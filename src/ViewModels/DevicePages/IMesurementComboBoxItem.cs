/*
 * Combo box item contract: whether the item can be selected and its minimum height.
 */
namespace AdminTools.ViewModels.DevicePages;

public interface IMesurementComboBoxItem
{
    bool CanSelect { get; }

    double MinHeight { get; }
}
