/*
 * Shows one emergency contact as its name plus one button per phone number, and tapping a button
 * dials that number. The contact travels serialized in the fragment arguments, under the Contact
 * type name as key. OnCreateView deserializes it, builds the buttons and records in a dictionary
 * which phone each button stands for. The shared click handler reads that dictionary.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Util.M4A.Diagnostics;

namespace Cysalix.Fragments.Emergency
{
    internal sealed class ContactFragment : Fragment
    {
        /// <summary>
        /// Maps each created button back to its phone, so one shared click handler can find the
        /// number to dial.
        /// </summary>
        private readonly Dictionary<Button, Phone> _buttonPhoneNumberMappings = new Dictionary<Button, Phone>();
        private Contact _contact;

        /// <summary>
        /// The parameterless constructor lets Android recreate the fragment; NewInstance puts the
        /// contact in the arguments, which Android hands to the recreated fragment.
        /// </summary>
        public ContactFragment()
        {}

        public static ContactFragment NewInstance(Contact contact)
        {
            // A null contact throws at once, before any fragment is created.
            if (contact==null)
            {
                throw new ArgumentNullException(Member.GetName(() => contact));
            }

            var fragment = new ContactFragment { Arguments = new Bundle() };
            fragment.Arguments.PutString(typeof (Contact).Name, contact.Serialize());
            return fragment;
        }

        private void Dial(Phone phoneNumber)
        {
            // A failed call is logged and reported with a long toast, so the exception does not
            // leave the click handler.
            try
            {
                phoneNumber.Dial(Activity);
            }
            catch (Exception e)
            {
                AppHelper.Log.Error("Call failed", e);
                Toast.MakeText(Activity, Resource.String.call_failure, ToastLength.Long).Show();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Reads under the same key that NewInstance wrote, so both places must use
            // typeof(Contact).Name.
            _contact = Contact.Deserialize(Arguments.GetString(typeof (Contact).Name));
            // Cast to LinearLayout because the phone buttons are appended to the layout root with
            // AddView.
            var fragmentView = (LinearLayout)inflater.Inflate(Resource.Layout.emergency_contact, null, false);

            var contactName = fragmentView.FindViewById<TextView>(Resource.Id.contactname);
            contactName.Text = _contact.Name;

            foreach (var phoneNumber in _contact.Phones)
            {
                var phoneButton = new Button(Activity) { Text = phoneNumber.Number };
                _buttonPhoneNumberMappings.Add(phoneButton, phoneNumber);

                int iconId;
                // Fixed, service and toll-free numbers share the landline icon, and mobile numbers
                // get the cell icon. Unknown or unlisted kinds fall back to the generic phone
                // icon.
                switch (phoneNumber.Connection)
                {
                    case PhoneConnectionEnum.Unknown:
                        iconId = Resource.Drawable.phone;
                        break;

                    case PhoneConnectionEnum.Fixed:
                    case PhoneConnectionEnum.Service:
                    case PhoneConnectionEnum.TollFree:
                        iconId = Resource.Drawable.phone_fixed;
                        break;

                    case PhoneConnectionEnum.Mobile:
                        iconId = Resource.Drawable.phone_cell;
                        break;

                    default:
                        iconId = Resource.Drawable.phone;
                        break;
                }
                // The icon goes on the left side; the zeros leave the other sides empty.
                phoneButton.SetCompoundDrawablesWithIntrinsicBounds(iconId, 0, 0, 0);

                phoneButton.Click +=
                    (sender, e) =>
                        {
                            // The sender is the tapped button, looked up in the map to get its
                            // phone.
                            Dial(this._buttonPhoneNumberMappings[(Button)sender]);
                        };

                fragmentView.AddView(phoneButton);
            }

            return fragmentView;
        }
    }
}
