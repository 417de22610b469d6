/*
 * Gives the client access to phone entities, built on EntityDBImpl with the remote Proxy and a
 * BinaryFileTransfer helper both coming from that base. Entity-specific calls, such as reacting to
 * contact or company updates and linking phone numbers, go straight to the proxy. File reads and
 * transfer cancellation go to the binary file transfer instead. The type supplies the base class's
 * default sort field from a resource string.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public class PhoneDBImpl : EntityDBImpl<PELDEBEX.ServerCluster.Client.IPhoneDB, Phone, PhoneListView>,
    IPhoneDB
{
    public PhoneDBImpl(string baseUri) : base(baseUri)
    {
    }

    /// <summary>
    /// Downloads the binary file with this id from the server and returns the string that the
    /// download call gives back.
    /// </summary>
    public string ReadPath(Guid binaryFileId)
    {
        return BinaryFileTransfer.DownloadFromServerToClient(binaryFileId);
    }


    public void OnUpdateContact(ContactLong contactLong)
    {
        Proxy.OnUpdateContact(contactLong);
    }

    public void OnUpdateCompany(CompanyLong companyLong)
    {
        Proxy.OnUpdateCompany(companyLong);
    }

    public void ScanAndAddRelatedPhoneToContact(Guid phoneOwnerId, Guid contactId, IList<PhoneNumber> phoneNumbers)
    {
        Proxy.ScanAndAddRelatedPhoneToContact(phoneOwnerId, contactId, phoneNumbers);
    }

    public void ScanAndAddRelatedPhoneToCompany(Guid phoneOwnerId, Guid companyId, IList<PhoneNumber> phoneNumbers)
    {
        Proxy.ScanAndAddRelatedPhoneToCompany(phoneOwnerId, companyId, phoneNumbers);
    }

    /// <summary>
    /// Goes to the shared BinaryFileTransfer, so it cancels whichever transfer is current at that
    /// moment, not one chosen by the caller.
    /// </summary>
    public void CancelFileUpload()
    {
        BinaryFileTransfer.CancelCurrentFileTransfer();
    }

    #region EntityDBImpl abstract members implementation

    /// <summary>
    /// Required by EntityDBImpl. Its value comes from a resource string, not a literal.
    /// </summary>
    protected override string DefaultSortField => StringResources.Get(12758);

    #endregion EntityDBImpl abstract members implementation
}
