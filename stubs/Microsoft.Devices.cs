// Stand-in for the phone's Microsoft.Devices camera API (PhotoCamera.IsCameraTypeSupported and
// CameraType), so that src/Classes builds and runs off the phone. This machine has no phone
// camera: none is supported unless a caller adds its type to SupportedCameraTypes.
using System.Collections.Generic;

namespace Microsoft.Devices
{
    public enum CameraType
    {
        Primary,
        FrontFacing
    }

    public class PhotoCamera
    {
        public static readonly HashSet<CameraType> SupportedCameraTypes = new HashSet<CameraType>();

        public static bool IsCameraTypeSupported(CameraType type)
        {
            return SupportedCameraTypes.Contains(type);
        }
    }
}
