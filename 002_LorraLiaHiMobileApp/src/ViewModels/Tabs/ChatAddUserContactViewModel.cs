/*
 * Shows the phone's contacts, marks those whose number belongs to a user of the service, and
 * filters them by name. Init asks for the Contacts permission and reads every contact through
 * IUserContactsService. It sends their numbers to HiClient.GetPhonesHiCommunity, copies matched
 * user ids onto the contacts, sorts them and removes duplicate numbers. It then fills both
 * BaseItemsPhoneContact (the full set) and ItemsPhoneContact (the shown set). Setting FiltrName
 * rebuilds ItemsPhoneContact from BaseItemsPhoneContact with a case-insensitive name match. Both
 * paths treat two numbers as the same when their last nine digits match, and drop numbers with
 * fewer than nine digits.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.WebService.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Text;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class ChatAddUserContactViewModel : BaseViewModel
    {
        private string _filtrName;

        public ChatAddUserContactViewModel()
        {
            BaseItemsPhoneContact = new System.Collections.ObjectModel.Collection<PhoneContact>();
            ItemsPhoneContact = new ObservableCollection<PhoneContact>();
        }

        public ObservableCollection<PhoneContact> ItemsPhoneContact { get; set; }

        /// <summary>
        /// Deduplicated list built by Init. FiltrName reads it as its source and never changes it,
        /// while ItemsPhoneContact is what the view shows.
        /// </summary>
        public Collection<PhoneContact> BaseItemsPhoneContact { get; set; }

        public string FiltrName
        {
            get => _filtrName;
            set
            {
                SetProperty(ref _filtrName, value);

                // Non-empty text filters by DisplayName; null or empty shows every contact again.
                // ToUpper on both sides makes the match case-insensitive, so "an" matches "Anna".
                if(!String.IsNullOrEmpty(_filtrName))
                {
                    if (BaseItemsPhoneContact != null)
                    {
                        IEnumerable<PhoneContact> baseItem = BaseItemsPhoneContact.Where(p => p.DisplayName.ToUpper().Contains(_filtrName.ToUpper()));

                        ItemsPhoneContact.Clear();

                        // Keyed by the last nine digits, so the first contact for a number wins.
                        // Example: "+48 600-100-200" gives the digits "48600100200", index 2 and
                        // key "600100200", so the same number saved as "600100200" is skipped.
                        Dictionary<string, PhoneContact> phoneContactList = new Dictionary<string, PhoneContact>();
                        // Przeglądanie kontaktów.
                        foreach (var contact in baseItem)
                        {
                            // Pobranie numeru bez +
                            string phoneNo = new string(contact.PhoneNumber.Number.Where(char.IsDigit).ToArray());

                            // Sprawdzenie czy numer +{kod kraju}{9 znakow numeru}
                            int index = phoneNo.Length - 9;
                            // Numbers with fewer than nine digits are left out of the shown list.
                            if (index >= 0)
                            {
                                // Obciecie z +{kod kraju}
                                string phoneNoSub = phoneNo.Substring(index);

                                //Ewentualne usuniecie duplikatów.
                                if (!phoneContactList.ContainsKey(phoneNoSub))
                                {
                                    phoneContactList.Add(phoneNoSub, contact);
                                }
                            }
                        }

                        foreach (var entry in phoneContactList)
                        {
                            ItemsPhoneContact.Add(entry.Value);
                        }
                    }
                }
                else
                {
                    if (BaseItemsPhoneContact != null)
                    {
                        ItemsPhoneContact.Clear();

                        // Same deduplication as the filtered branch, applied to the whole base
                        // list.
                        Dictionary<string, PhoneContact> phoneContactList = new Dictionary<string, PhoneContact>();
                        // Przeglądanie kontaktów.
                        foreach (var contact in BaseItemsPhoneContact)
                        {
                            // Pobranie numeru bez +
                            string phoneNo = new string(contact.PhoneNumber.Number.Where(char.IsDigit).ToArray());

                            // Sprawdzenie czy numer +{kod kraju}{9 znakow numeru}
                            int index = phoneNo.Length - 9;
                            if (index >= 0)
                            {
                                // Obciecie z +{kod kraju}
                                string phoneNoSub = phoneNo.Substring(index);

                                //Ewentualne usuniecie duplikatów.
                                if (!phoneContactList.ContainsKey(phoneNoSub))
                                {
                                    phoneContactList.Add(phoneNoSub, contact);
                                }
                            }
                        }

                        foreach (var entry in phoneContactList)
                        {
                            ItemsPhoneContact.Add(entry.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not create BaseItemsPhoneContact. It
        /// stays null until Init assigns it, which is why FiltrName checks it for null.
        /// </summary>
        public ChatAddUserContactViewModel(INavigation navigation)
        {
            ItemsPhoneContact = new ObservableCollection<PhoneContact>();

            Navigation = navigation;
        }

        /// <summary>
        /// async void, so failures are caught and discarded inside. The shown list is cleared at
        /// once and stays empty if the permission is refused.
        /// </summary>
        public async void Init()
        {
            try
            {
                ItemsPhoneContact.Clear();

                // The result is a dictionary keyed by permission, so the Contacts entry is read
                // back by key.
                var status = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Contacts });
                if (status[Permission.Contacts] != PermissionStatus.Granted)
                {
                    return;
                }

                IEnumerable<PhoneContact> contacts = await DependencyService.Get<IUserContactsService>().GetAllContacts();

                StringBuilder phoneNumbers = new StringBuilder();

                List<string> phoneNumbersList = new List<string>();
                foreach (var item in contacts)
                {
                    // Only numbers whose raw text is at least nine characters long are sent.
                    // Spaces and dashes are stripped, but other characters such as + are kept.
                    if (item.PhoneNumber.Number.Length >= 9)
                    {
                        string phoneNum = item.PhoneNumber.Number.Replace(" ", "").Replace("-", "");
                        phoneNumbersList.Add(phoneNum);

                        phoneNumbers.Append("\"" + phoneNum + "\",");
                    }
                }

                GetPhonesHiCommunityResponse response = await App.MainRoot.HiClient.GetPhonesHiCommunity(App.MainRoot.CurrentUser, phoneNumbersList);

                BaseItemsPhoneContact = new Collection<PhoneContact>();

                List<PhoneContact> phoneContactList = new List<PhoneContact>();
                foreach (var item in contacts)
                {
                    item.Navigation = Navigation;

                    // Every contact is added whether or not a match is found; only matched
                    // contacts get a UserId.
                    if (response.PhonesInHiCommunity != null)
                    {
                        // Fragment pobierz id usera z telefonu.
                        string contPhoneNo = item.PhoneNumber.Number.Replace(" ", "").Replace("-", "");
                        // Matching uses the last nine characters of the cleaned number. The first
                        // service entry whose PhoneNumber contains them supplies the UserId; for
                        // example, "600 100 200" becomes "600100200", which matches an entry
                        // "+48600100200".
                        if (contPhoneNo.Length >= 9)
                        {
                            int index = contPhoneNo.Length - 9;
                            string phoneNo = contPhoneNo.Substring(index);

                            PhonesInHiCommunityDto phoneUser = response.PhonesInHiCommunity.Where(pih => pih.PhoneNumber.Contains(phoneNo)).FirstOrDefault();
                            if (phoneUser != null)
                            {
                                item.UserId = phoneUser.UserId;
                            }
                        }
                    }
                    phoneContactList.Add(item);
                }

                // The order matters for the deduplication below, which keeps the first contact per
                // number. Sorting by UserId descending, then by name, decides which duplicate
                // survives.
                phoneContactList = phoneContactList.OrderByDescending(p => p.UserId).ThenBy(p => p.DisplayName).ToList();
                Dictionary<string, PhoneContact> PhoneNumbers = new Dictionary<string, PhoneContact>();
                foreach (var item in phoneContactList)
                {
                    //Usuniecie duplikatow.
                    string phoneNo = new string(item.PhoneNumber.Number.Where(char.IsDigit).ToArray());
                    int index = phoneNo.Length - 9;
                    // Here the key uses digits only, unlike the matching above, which keeps
                    // characters other than spaces and dashes.
                    if(index >= 0)
                    {
                        string indexPhoneNo = phoneNo.Substring(index);
                        if (!PhoneNumbers.ContainsKey(indexPhoneNo))
                        {
                            PhoneNumbers.Add(indexPhoneNo, item);
                        }
                    }
                }

                // Both collections receive the same objects, so FiltrName later starts from this
                // sorted, deduplicated set.
                foreach (var item in PhoneNumbers)
                {
                    ItemsPhoneContact.Add(item.Value);
                    BaseItemsPhoneContact.Add(item.Value);
                }
            }
            catch (Exception ex)
            {
                // Errors from the permission request, the contacts service or the web service are
                // discarded, and the shown list stays as far as it got.
                ex.ToString();
            }
        }
    }
}
