/*
 * Creates the fixed list of services by type name and registers them with DataCenter, and
 * unregisters them using the same list. LoadServices initializes DataCenter first and then
 * registers the services in array order; UnloadSevices walks the same array in the same order.
 */
namespace prilalix.Service
{
    /// <summary>
    /// 服务帮助类
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// 加载所有服务
        /// </summary>
        public static void LoadServices()
        {
            prilalix.Service.DataCenter.Initialize();

            foreach (var item in serveices)
            {
                // Type.GetType with a namespace-qualified name and no assembly name searches only
                // the calling assembly and the core library; an unresolved name gives null, and
                // CreateInstance then throws.
                var service = System.Type.GetType(item);
                // Each service needs a public parameterless constructor; the as cast passes null
                // if the type does not implement IService.
                prilalix.Service.DataCenter.RegisterService(System.Activator.CreateInstance(service) as IService);
            }
        }

        /// <summary>
        /// 卸载所有服务
        /// </summary>
        public static void UnloadSevices()
        {
            foreach (var item in serveices)
            {
                var service = System.Type.GetType(item);
                DataCenter.UnregisterService(service);
            }
        }

        /// <summary>
        /// The array order is the order of registration and of unregistration.
        /// </summary>
        static string[] serveices = new string[] { 
           "prilalix.Service.HttpService",
        "prilalix.Service.AuthService",
        "prilalix.Service.UserService",
        "prilalix.Service.TeamService",
        "prilalix.Service.PublicAccountService",
        "prilalix.Service.SessionService",
        "prilalix.Service.CandidateService",
        "prilalix.Service.SearchService",
        "prilalix.Service.StickerService",
        "prilalix.Service.DimenService",
        "prilalix.Service.SettingService",
        "prilalix.Service.SnsService",
        "prilalix.Service.VoipService",
        "prilalix.Service.UpdateService",
        "prilalix.Service.LocateService"
        };
    }
}
