/*
 * Logging out clears the shared current user whatever operid is passed.
 */
namespace MivoTo.src.service
{
    class UserService
    {
        /// <summary>
        /// 注销当前用户
        /// </summary>
        public static void logout(string operid)
        {
            MachineUtil.userInfo = null;
        }
    }
}
