/*
 * Wraps Core's generic List, Add, Clone, Update and Delete calls for library file descriptors,
 * communication channels, exchange protocols and network entities. Each method builds a typed
 * request or filter object, passes it to Core, and unwraps the Result of the returned operation.
 * The synchronous methods block on Core's task with GetAwaiter().GetResult(), so the calling
 * thread waits for Core to finish. Exceptions are passed to Main.ExceptionCommonProc, and where
 * the method returns a value it falls back to an empty list, null or false.
 */
using Oblatia.AdminTools.DataModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        #region Обмен данными

        public List<DeviceLibraryFs> GetAllDeviceLibraryFs()
        {
            try
            {
                // Core?. turns a missing Core into an empty list, and the call blocks until the
                // listing task completes.
                return Core?.List<DeviceLibraryFs>().GetAwaiter().GetResult().Result ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return [];
        }

        /// <summary>
        /// Получить пути ко всем доступным библиотекам каналов в корневом исполняемом пути
        /// </summary>
        /// <returns>Пути ко всем библиотекам каналов</returns>
        public List<DirectoryLibraryFs> GetAllChannelLibrariesFs()
        {
            try
            {
                if (Core == null)
                    return [];

                // Only Type is set, to LibraryType.CommChannel. GetDirectoryLibraryFs also passes
                // a Filter list.
                DirectoryLibraryFsFilterList request = new DirectoryLibraryFsFilterList()
                {
                    Type = LibraryType.CommChannel,
                };
                return Core.List<DirectoryLibraryFs, DirectoryLibraryFsFilterList>(request).GetAwaiter().GetResult().Result ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }

            return [];
        }

        /// <summary>
        /// Works like GetAllChannelLibrariesFs, but the caller chooses the library type and may
        /// pass a Filter list, which goes into the request as given, null included.
        /// </summary>
        public List<DirectoryLibraryFs> GetDirectoryLibraryFs(LibraryType type, List<string>? filter = null)
        {
            try
            {
                if (Core == null)
                    return [];

                DirectoryLibraryFsFilterList request = new DirectoryLibraryFsFilterList()
                {
                    Type = type,
                    Filter = filter,
                };
                return Core.List<DirectoryLibraryFs, DirectoryLibraryFsFilterList>(request).GetAwaiter().GetResult().Result ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }

            return [];
        }

        /// <summary>
        /// Создать и добавить библиотеку порта связи
        /// </summary>
        /// <param name="libFs">Путь к библиотеке</param>
        /// <param name="caption">Имя для создаваемой библиотеки</param>
        /// <returns>Созданная библиотека с добавленными свойствами</returns>
        public IAtNetCommChannel? AtNetCommChannelCreate(DirectoryLibraryFs libFs, string caption)
        {
            try
            {
                if (Core == null)
                    return null;
                // The request pairs the library descriptor with the caption, and the channel Core
                // creates comes back through Result.
                AddAtNetCommChannelRequest request = new(libFs, caption);
                return Core.Add<IAtNetCommChannel, AddAtNetCommChannelRequest>(request).GetAwaiter().GetResult().Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }

            return null;
        }

        /// <summary>
        /// Clones source under newName through Core. A null source or a null Core returns null
        /// without calling Clone.
        /// </summary>
        public IAtNetCommChannel? AtNetCommChannelCopy(IAtNetCommChannel source, string newName)
        {
            try
            {
                if (source == null)
                    return null;

                return Core?.Clone(source, newName).GetAwaiter().GetResult().Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task NetCommChannelDelete(IAtNetCommChannel commChan)
        {
            // A null channel is ignored before the try, so it never reaches the error handler.
            if (commChan == null)
                return;

            try
            {
                await Core.Delete(commChan);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Passes toDelete straight to Core.Delete. Any exception goes to the common handler and
        /// the task still completes normally.
        /// </summary>
        public async Task NetExchangeProtocolDelete(IAtNetExchangeProtocol toDelete)
        {
            try
            {
                await Core.Delete(toDelete);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Добавить или обновить существующую в базе данных библиотеку порта связи
        /// </summary>
        /// <param name="it">Библиотека порта связи</param>
        public async Task<bool> AtNetCommChannelSaveChanges(IAtNetCommChannel it)
        {
            // A null channel counts as a successful save: true is returned and nothing is written.
            if (it == null)
                return true;

            try
            {
                await Core.Update(it);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
                // False is returned only when Core.Update throws, after the error has been
                // handled.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Получить коллекцию объектов IAtNetCommChannel по идентификаторам библиотек в файловой системе
        /// </summary>
        /// <param name="libsFsids">id параметров библиотек</param>
        /// <returns>Коллекция нулл значений, если параметры библиотеки не найдены</returns>
        public List<IAtNetCommChannel> AtNetCommChannelsGet(List<string> libsFsids)
        {
            try
            {
                if (Core == null)
                    return [];

                ChannelIdFilterListCriteria request = new()
                {
                    Filter = libsFsids,
                };
                return Core.List<IAtNetCommChannel, ChannelIdFilterListCriteria>(request).GetAwaiter().GetResult().Result ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return [];
        }

        /// <summary>
        /// Protocol counterpart of AtNetCommChannelsGet. It takes the same id filter shape but
        /// queries IAtNetExchangeProtocol through ProtocolIdFilterListCriteria.
        /// </summary>
        public List<IAtNetExchangeProtocol> AtNetProtocolsGet(List<string> libsFsids)
        {
            try
            {
                if (Core == null)
                    return [];

                ProtocolIdFilterListCriteria request = new()
                {
                    Filter = libsFsids,
                };
                return Core.List<IAtNetExchangeProtocol, ProtocolIdFilterListCriteria>(request).GetAwaiter().GetResult().Result ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return [];
        }
        #endregion

        #region Обработка базы данных
        /// <summary>
        /// Обновить существующую в базе данных сетевой объект
        /// </summary>
        /// <param name="netDevice">Сетевой объект</param>
        public async void AtNetDeviceUpdate(AtNetDevice netDevice)
        {
            // The method is async void, so callers cannot await it. Control returns to the caller
            // at the first incomplete await, the update finishes later, and failures are reported
            // only through Main.ExceptionCommonProc.
            try
            {
                if (netDevice == null)
                    return;
                // The entity returned by Core.Update is discarded.
                _ = await Core.Update(netDevice);
                return;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }

        public async void AtNetObjectUpdate(AtNetObject? obj)
        {
            try
            {
                // Same pattern as AtNetDeviceUpdate, applied to a network object. A null object is
                // ignored.
                if (obj == null)
                    return;

                _ = await Core.Update(obj);
                return;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }

        public async void AtNetUpdate(AtNet? obj)
        {
            try
            {
                // Same async void pattern, applied to the whole AtNet.
                if (obj == null)
                    return;

                _ = await Core.Update(obj);
                return;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }
        #endregion

        /// <summary>
        /// Получить пути ко всем протоколам связи в корневом исполняемом пути
        /// </summary>
        /// <returns>Пути ко всем протоколам обмена</returns>
        public Task<List<DirectoryLibraryFs>> GetAllProtocolLibrariesFs()
        {
            // Returns an already completed task. The listing below blocks synchronously, so
            // awaiting this method does not yield while Core works.
            if (Core == null)
                return Task.FromResult(new List<DirectoryLibraryFs>());

            try
            {
                // Uses DirectoryLibraryFsCriteria rather than the FilterList type the channel
                // methods use, limited to LibraryType.ExchangeProtocol.
                DirectoryLibraryFsCriteria request = new DirectoryLibraryFsCriteria()
                {
                    Type = LibraryType.ExchangeProtocol,
                };
                return Task.FromResult(Core.List<DirectoryLibraryFs, DirectoryLibraryFsCriteria>(request).GetAwaiter().GetResult().Result ?? []);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return Task.FromResult(new List<DirectoryLibraryFs>());
        }

        public async Task<List<IAtNetExchangeProtocol>> AtNetExchangeProtocolLibrariesGet(List<string>? ids = null)
        {
            try
            {
                ProtocolIdFilterListCriteria request = new()
                {
                    Filter = ids,
                };
                // Unlike the blocking list methods, this one awaits Core asynchronously. A null
                // ids list is passed through as the filter.
                return (await Core.List<IAtNetExchangeProtocol, ProtocolIdFilterListCriteria>(request)).Result ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return [];
        }

        /// <summary>
        /// Создать и добавить библиотеку протокола обмена
        /// </summary>
        public IAtNetExchangeProtocol? AtNetExchangeProtocolCreate(DirectoryLibraryFs directoryLibraryFsObj, string name)
        {
            try
            {
                // Builds the add request from the library descriptor and name, then blocks until
                // Core returns the created protocol.
                AddAtNetExchangeProtocolRequest request = new(directoryLibraryFsObj, name);
                return Core.Add<IAtNetExchangeProtocol, AddAtNetExchangeProtocolRequest>(request).GetAwaiter().GetResult().Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }

            return null;
        }

        public IAtNetExchangeProtocol? AtNetExchangeProtocolCopy(IAtNetExchangeProtocol source, string newName)
        {
            try
            {
                // Blocks on Core.Clone to copy source under newName. Any exception yields null.
                return Core.Clone(source, newName).GetAwaiter().GetResult().Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        /// <summary>
        /// Добавить или обновить существующий в базе данных протокол обмена
        /// </summary>
        /// <param name="item">Библиотека протокола обмена</param>
        public async Task<bool> AtNetExchangeProtocolSaveChanges(IAtNetExchangeProtocol item)
        {
            // As with channels, a null item is reported as a successful save.
            if (item == null)
                return true;

            try
            {
                await Core.Update(item);
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
                // False means Core.Update threw and the error has already been handled.
                return false;
            }

            return true;
        }
    }
}
