using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// IsUsed lets a note type be checked before it is removed through Update.
		/// </summary>
		public interface INoteTypeDB
		{
				/// <summary>
				/// LoadAll
				/// </summary>
				/// <returns></returns>
				IList<NoteType> LoadAll();

				/// <summary>
				/// Promise type is not used in any note when remove it.
				/// </summary>
				/// <param name="id"></param>
				/// <returns></returns>
				bool IsUsed(Guid id);

				/// <summary>
				/// Update note types
				/// </summary>
				/// <param name="noteTypes"></param>
				/// <returns></returns>
				UpdateBag<NoteType> Update(UpdateBag<NoteType> noteTypes);
		}
}
