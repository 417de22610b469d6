/*
 * Pairs a document item id with its current version item id and gives the pair value semantics.
 * Equals, ==, != and GetHashCode all compare both Guids, so two separate instances holding the
 * same ids are equal and hash alike.
 */
using System;

namespace PELDEBEX.Client.Access.Proxy
{
	public class SyncVersionItem
	{
		private Guid m_CurrentVersionItemId;
		private Guid m_DocumentItemId;

		public SyncVersionItem()
		{
		}

		public SyncVersionItem(Guid documentItemId, Guid currentVersionItemId)
		{
			this.m_DocumentItemId=documentItemId;
			this.m_CurrentVersionItemId=currentVersionItemId;
		}

		public Guid DocumentItemId
		{
			get
			{
				return m_DocumentItemId;
			}

			set
			{
				m_DocumentItemId=value;
			}
		}

		public Guid CurrentVersionItemId
		{
			get
			{
				return m_CurrentVersionItemId;
			}

			set
			{
				m_CurrentVersionItemId=value;
			}
		}

		public override string ToString()
		{
			// Gives "docId,versionId" followed by a newline.
			return string.Format("{0},{1}{2}",				m_DocumentItemId,				m_CurrentVersionItemId,				Environment.NewLine);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// An exact type match is required, so a derived instance never equals a base one.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}

			SyncVersionItem item = (SyncVersionItem)obj;
			return (m_DocumentItemId == item.m_DocumentItemId) && (m_CurrentVersionItemId == item.m_CurrentVersionItemId);
		}

		public override int GetHashCode()
		{
			// Equal pairs format to identical strings, so the hash stays consistent with Equals.
			return ToString().GetHashCode();
		}

		public static bool operator == (SyncVersionItem svi1, SyncVersionItem svi2)
		{
			// Also covers both sides being null.
			if				(ReferenceEquals(svi1, svi2))
			{
				return true;
			}

			// Casting to object avoids calling this operator again and recursing.
			if				(((object)svi1 == null) || ((object)svi2 == null))
			{
				return false;
			}

			return svi1.Equals(svi2);
		}

		public static bool operator != (SyncVersionItem svi1, SyncVersionItem svi2)
		{
			return !(svi1==svi2);
		}
	}
}
