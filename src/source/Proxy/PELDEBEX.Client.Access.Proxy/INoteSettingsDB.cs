using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Get takes no key, so this works on a single note settings record.
		/// </summary>
		public interface INoteSettingsDB
		{
				/// <summary>
				/// Get note settings
				/// </summary>
				/// <returns></returns>
				NoteSettings Get();

				/// <summary>
				/// Save or update a note settings 
				/// </summary>
				/// <param name="noteSettings"></param>
				void SaveOrUpdate(NoteSettings noteSettings);
		}
}
