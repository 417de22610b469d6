using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Adds file-path lookup and hooks for linking phones to contacts and companies on top of
		/// the entity calls.
		/// </summary>
		public interface IPhoneDB : IEntityDB<Phone, PhoneListView>
		{
				/// <summary>
				/// Read a file path of phone item.
				/// </summary>
				/// <param name="binaryFileId"></param>
				/// <returns></returns>
				string ReadPath(Guid binaryFileId);

				/// <summary>
				/// OnUpdateContact
				/// </summary>
				/// <param name="contactLong"></param>
				void OnUpdateContact(ContactLong contactLong);
			
				/// <summary>
				/// OnUpdateCompany
				/// </summary>
				/// <param name="companyLong"></param>
				void OnUpdateCompany(CompanyLong companyLong);

               
				/// <summary>
				/// ScanAndAddRelatedPhoneToContact
				/// </summary>
				/// <param name="phoneOwnerId"></param>
				/// <param name="contactId"></param>
				/// <param name="phoneNumbers"></param>
				void ScanAndAddRelatedPhoneToContact(Guid phoneOwnerId, Guid contactId, IList<PhoneNumber> phoneNumbers);
			
				/// <summary>
				/// ScanAndAddRelatedPhoneToCompany
				/// </summary>
				/// <param name="phoneOwnerId"></param>
				/// <param name="companyId"></param>
				/// <param name="phoneNumbers"></param>
				void ScanAndAddRelatedPhoneToCompany(Guid phoneOwnerId, Guid companyId, IList<PhoneNumber> phoneNumbers);
		}
}
