using Oblatia.AdminTools.Core;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.Core.Abstractions;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        /// <summary>
        /// Интерфейс доступа к функционалу системы AdminTools
        /// </summary>
        public readonly IAdminToolsCore Core;
        /// <summary>
        /// OPTION хранилище параметров приложения.
        /// </summary>
        public IKeyValueStore KeyValueStore { get; }
        /// <summary>
        /// RootState состояние приложения. Для сохранения состояния После внесения изменений, необходимо вызвать сохранение состояния (ApplicationStateSave).
        /// </summary>
        public AtApplicationState ApplicationState => Core.RootState;

        /// <summary>
        /// The store is fetched once, here, under the fixed key "AtApplicationRoot";
        /// ApplicationState is not cached and always reads Core.RootState.
        /// </summary>
        public AtCore(IAdminToolsCore core)
        {
            Core = core;
            KeyValueStore = Core.GetStore("AtApplicationRoot");
        }
    }
}
