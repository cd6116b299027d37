/*
 * Kinds of network tree node; the trailing N equals 8, the count of kinds listed before it.
 */
namespace AdminTools.DataModels;

public enum DmNetNodeTypes {

  DeviceMode,
  DeviceModeDevice,
  DeviceModeGroup,

  NetMode,
  NetObject,
  NetDevice,
  AddObjectGroup,
  AddDevice,
  N
}
