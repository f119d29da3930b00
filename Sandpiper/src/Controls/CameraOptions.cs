/*
 * Selects which device camera to use: rear or front.
 */
namespace Sandpiper.Controls
{
    public enum CameraOptions
    {
        Rear,
        Front
    }
}
