// Stand-in for Plugin.Permissions' IPermissions, Permission and PermissionStatus (the 3.x API without
// generics): what the app asks about the phone's permissions.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Camera,
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Granted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
    }
}
