/*
 * Lets the user pick a JSON contacts file, deserializes its organizations and devices, then links
 * each device to Organization objects by DMR ID. Only the ID strings come from JSON, so
 * LoadContacts calls Associate to fill the unserialized Organization and VirtualOrganizations
 * references. Device and Organization each derive and cache a numeric Number from their DmrID
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

internal sealed partial class ContactStore
{
	[DataContract]
	public class Contacts
	{
		[DataMember(Name = "orgs")]
		public OrganizationCollection Organizations;

		[DataMember(Name = "devices")]
		public DeviceCollection Devices;

		[DataMember(Name = "exportUser")]
		public string Supplier;

		[DataMember(Name = "exportTime")]
		public string Time;

		/// <summary>
		/// Looks up each device's OrganizationDmrID through FindByDmrID with false, and its virtual
		/// IDs with true, skipping any lookup that returns null; a device whose virtual ID array is
		/// null keeps VirtualOrganizations null.
		/// </summary>
		public void Associate()
		{
			foreach (Device device in Devices)
			{
				device.Organization = Organizations.FindByDmrID(device.OrganizationDmrID, false);
				if (device.VirtualOrganizationsDmrID != null)
				{
					device.VirtualOrganizations = new List<Organization>();
					foreach (string text in device.VirtualOrganizationsDmrID)
					{
						Organization organization = Organizations.FindByDmrID(text, true);
						if (organization != null)
						{
							device.VirtualOrganizations.Add(organization);
						}
					}
				}
			}
		}
	}

	[DataContract]
	public class Device
	{
		private int number;

		[DataMember(Name = "selfId")]
		public string Name;

		[DataMember(Name = "dmrId")]
		public string DmrID;

		[DataMember(Name = "orgDmrId")]
		public string OrganizationDmrID;

		[DataMember(Name = "virOrgsDmrId")]
		public string[] VirtualOrganizationsDmrID;

		public Organization Organization;

		public List<Organization> VirtualOrganizations;

		public int Number
		{
			get
			{
				try
				{
					// Parses DmrID after its first two characters as hexadecimal, e.g. "0x1A"
					// gives "1A", which is 26; the result is cached, but a parsed 0 is parsed
					// again on every call.
					if (number == 0)
					{
						number = Convert.ToInt32(DmrID.Substring(2), 16);
					}
					return number;
				}
				catch
				{
					// A DmrID that is null, too short or not hex makes the getter return 0.
					return 0;
				}
			}
		}
	}

	[DataContract]
	public class Organization
	{
		private int number;

		[DataMember(Name = "orgShortName")]
		public string Name;

		[DataMember(Name = "dmrId")]
		public string DmrID;

		[DataMember(Name = "orgIsVirtual")]
		public int VirtualMark;

		public bool IsVirtual => VirtualMark == 1;

		public int Number
		{
			get
			{
				try
				{
					// Same parsing and caching as Device.Number.
					if (number == 0)
					{
						number = Convert.ToInt32(DmrID.Substring(2), 16);
					}
					return number;
				}
				catch
				{
					return 0;
				}
			}
		}
	}

	/// <summary>
	/// Returns ProgressStop if the dialog is not confirmed, DataError on any exception while
	/// opening, parsing or associating, and Success otherwise; contacts is already replaced once
	/// ReadObject returns, even if Associate then throws.
	/// </summary>
	public static ImportResult LoadContacts(ref Contacts contacts)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.InitialDirectory = AppPaths.DocumentsFolder();
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return ImportResult.ProgressStop;
		}
		string fileName = openFileDialog.FileName;
		try
		{
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
			List<Type> list = new List<Type>();
			list.Add(typeof(Organization));
			list.Add(typeof(Device));
			contacts = (Contacts)new DataContractJsonSerializer(typeof(Contacts), list).ReadObject(fileStream);
			contacts.Associate();
			fileStream.Close();
			return ImportResult.Success;
			}
		}
		catch
		{
			return ImportResult.DataError;
		}
	}
}
