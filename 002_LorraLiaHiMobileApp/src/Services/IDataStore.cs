/*
 * Async store contract for T: add, update, delete by int id, get one by nullable id, list all.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraLia.Hi.MobileApp.Services
{
	public interface IDataStore <T>
	{
		Task<bool> AddItemAsync(T item );
		Task<bool> UpdateItemAsync(T item );
		Task<bool> DeleteItemAsync(int id );
		Task<T> GetItemAsync(int? id );
		Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
	}
}
