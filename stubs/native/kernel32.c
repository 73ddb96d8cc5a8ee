/*
 * Stand-in for the Windows kernel32.dll under Mono on Linux.
 *
 * Only GetVolumeInformation is provided, as renlevik.HddSerial (src/HddSerial.cs) declares it:
 *   [DllImport("kernel32.dll")] int GetVolumeInformation(string PathName, string VolumeNameBuffer,
 *       uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength,
 *       ref uint FileSystemFlags, string FileSystemNameBuffer, uint FileSystemNameSize);
 * The default CharSet marshals the strings as char* (UTF-8 under Mono). The serial is taken from the
 * file system id (statvfs f_fsid) of the volume that holds the path; a drive path such as "C:\" means
 * the root volume "/". Built by stubs/native/native.targets into the output folder as kernel32.dll.so.
 */
#include <stdint.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>

static const char *MapPath(const char *sPath)
{
    /* "C:\", "c:" or "C:/..." name a Windows drive: all drives live on the root volume here. */
    if (sPath == NULL || sPath[0] == '\0')
        return "/";
    if (sPath[1] == ':')
        return "/";
    return sPath;
}

int GetVolumeInformation(const char *sPathName, char *sVolumeNameBuffer, uint32_t iVolumeNameSize,
                         uint32_t *piVolumeSerialNumber, uint32_t *piMaximumComponentLength,
                         uint32_t *piFileSystemFlags, char *sFileSystemNameBuffer, uint32_t iFileSystemNameSize)
{
    struct statvfs svfs;
    struct stat st;
    const char *sPath = MapPath(sPathName);
    uint64_t iFsid;
    uint32_t iSerial;

    if (statvfs(sPath, &svfs) != 0)
        return 0;

    iFsid = (uint64_t)svfs.f_fsid;
    iSerial = (uint32_t)(iFsid ^ (iFsid >> 32));
    /* Some file systems report no fsid; the device number of the volume is used then. */
    if (iSerial == 0 && stat(sPath, &st) == 0)
        iSerial = (uint32_t)((uint64_t)st.st_dev ^ ((uint64_t)st.st_dev >> 32));

    if (piVolumeSerialNumber != NULL)
        *piVolumeSerialNumber = iSerial;
    if (piMaximumComponentLength != NULL)
        *piMaximumComponentLength = (uint32_t)svfs.f_namemax;
    if (piFileSystemFlags != NULL)
        *piFileSystemFlags = 0;
    if (sVolumeNameBuffer != NULL && iVolumeNameSize > 0)
        sVolumeNameBuffer[0] = '\0';
    if (sFileSystemNameBuffer != NULL && iFileSystemNameSize > 0)
        sFileSystemNameBuffer[0] = '\0';

    return 1;
}
