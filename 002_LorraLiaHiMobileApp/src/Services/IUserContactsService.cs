/*
 * Contract that returns all contacts asynchronously as an enumerable of PhoneContact.
 */
using LorraLia.Hi.MobileApp.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraLia.Hi.MobileApp.Services
{
    public interface IUserContactsService
    {
        Task<IEnumerable<PhoneContact>> GetAllContacts();
    }
}
