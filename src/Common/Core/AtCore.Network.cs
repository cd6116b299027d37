/*
 * Creates, renames, expands, deletes and reads network objects and devices through Core's generic
 * Add, Update, Delete and Get calls. Renaming and expanding first set the property on the passed
 * entity, then persist it with Core.Update and return the entity Core sends back. The delete
 * methods report success as a bool, and the others return null on failure. Every exception goes to
 * Main.ExceptionCommonProc.
 */
using Oblatia.AdminTools.DataModel;
using System;
using System.Threading.Tasks;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        #region Контроллер и клиент в сети
        public async Task<AtNet?> GetAtNet()
        {
            try
            {
                return (await Core.Get<AtNet>()).Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task<AtNetObject?> AddAtNetObject(string name, string? about = "")
        {
            try
            {
                // Name and about go into one add request, and the new object is taken from the
                // operation's Result.
                AddAtNetObjectRequest request = new AddAtNetObjectRequest
                {
                    Name = name,
                    About = about
                };

                return (await Core.Add<AtNetObject, AddAtNetObjectRequest>(request)).Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task<AtNetObject?> UpdateAtNetObjectName(AtNetObject atNetObject, string name)
        {
            if (atNetObject == null)
                return null;

            try
            {
                // The caption is changed on the caller's instance before the update, so it stays
                // changed even when Core.Update throws and null is returned.
                atNetObject.Caption = name;
                return (await Core.Update(atNetObject)).Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task<AtNetDevice?> UpdateAtNetDeviceUserCaption(AtNetDevice netDevice, string name)
        {
            try
            {
                // There is no null check here. A null netDevice throws on this assignment, the
                // exception goes to the handler, and the method returns null.
                netDevice.Caption = name;
                return (await Core.Update(netDevice)).Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task<bool> DeleteAtNetObject(AtNetObject atNetObject)
        {
            // A null object counts as a successful delete.
            if (atNetObject == null) return true;
            try
            {
                await Core.Delete(atNetObject);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
                // False is returned only when Core.Delete throws.
                return false;
            }
            return true;
        }

        public async Task<bool> DeleteAtNetDevice(AtNetDevice atNetDevice)
        {
            if (atNetDevice == null) return true;
            try
            {
                await Core.Delete(atNetDevice);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
                return false;
            }
            return true;
        }

        public async Task<AtNetObject?> UpdateAtNetObjectExpanded(AtNetObject netObject, bool value)
        {
            try
            {
                // Expanded is set on the given instance before it is persisted, the same way the
                // caption is in UpdateAtNetObjectName.
                netObject.Expanded = value;
                return (await Core.Update(netObject)).Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task<AtNetDevice?> AddAtNetDeviceToAtNetObject(AtNetObject atNetObject
            , DeviceLibraryFs deviceLibraryFs, string caption, DeviceVersion? version = null, string? serialNumber = null)
        {
            try
            {
                // All arguments go into a single add request. The serial number and version may be
                // null and are passed as given.
                AddAtNetDeviceRequest request = new AddAtNetDeviceRequest()
                {
                    Object = atNetObject,
                    DeviceLibrary = deviceLibraryFs,
                    Caption = caption,
                    SerialNumber = serialNumber,
                    Version = version,
                };
                return (await Core.Add<AtNetDevice, AddAtNetDeviceRequest>(request)).Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task<OperationResult?> AddAtNetDeviceFromDeviceModeToNet(AtNetDevice dev, AtNetObject obj)
        {
            if (dev == null)
                return null;

            try
            {
                // NetObjectCation is filled from the localized Language.Resources.Object resource.
                AddAtNetDeviceFromDeviceModeToNet request = new()
                {
                    NetDevice = dev,
                    Object = obj,
                    NetObjectCation = Language.Resources.Object
                };
                // Unlike the other add methods, this returns the awaited OperationResult itself
                // rather than its Result.
                return await Core.Add<AtNetDevice, AddAtNetDeviceFromDeviceModeToNet>(request);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }
        #endregion
    }
}
