/*
 * Holds the logged-in user's number, kept in MachineUtil.userInfo.
 */
namespace MivoTo
{
    class UserInfo
    {
        //用户编号
        public int operid;
    }
}
