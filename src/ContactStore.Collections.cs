using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class ContactStore
{
    public enum ImportResult
    {
        Success,
        DataError,
        ProgressStop
    }

    /// <summary>The groups of a contacts file.</summary>
    public class OrganizationCollection : List<Organization>
    {
        public Organization FindByDmrID(string dmrId, bool isVirtual)
        {
            return this.FirstOrDefault(organization => organization.DmrID == dmrId && organization.IsVirtual == isVirtual);
        }

        /// <summary>The group of the given name.</summary>
        public Organization FindByName(string name)
        {
            return this.FirstOrDefault(organization => organization.Name == name);
        }
    }

    /// <summary>The radios of a contacts file.</summary>
    public class DeviceCollection : List<Device>
    {
        /// <summary>The radios of the group with the given DMR ID.</summary>
        public DeviceCollection FindByOrganizationDmrID(string organizationDmrId)
        {
            DeviceCollection devices = new DeviceCollection();
            devices.AddRange(this.Where(device => device.OrganizationDmrID == organizationDmrId));
            return devices;
        }

        /// <summary>The radio of the given name.</summary>
        public Device FindByName(string name)
        {
            return this.FirstOrDefault(device => device.Name == name);
        }
    }
}

/// <summary>The folders the program opens its dialogs in.</summary>
internal static class AppPaths
{
    /// <summary>The user's documents folder.</summary>
    public static string DocumentsFolder()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }
}
