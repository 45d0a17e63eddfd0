/*
 * Shows the remembered logins from LoginRememberModel.Instance.Logins in a vertical RecyclerView
 * with dividers, using DatabaseManagerAdapter. Populate runs on every OnCreateView and builds a
 * new adapter and a new divider for the freshly inflated list.
 */
using System;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Adapters;
using IXRIVAN.Classes.ViewModels;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Fragments.DatabaseMagement
{
    public class SavedDatabaseFragment : Fragment
    {
        private RecyclerView recyclerSavedDatebases;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.saved_databases_fragment, container, false);
            recyclerSavedDatebases = view.FindViewById<RecyclerView>(Resource.Id.recyclerSavedDatebases);
            Populate();
            return view;
        }

        /// <summary>
        /// The Logins collection is handed to the adapter as it is. If creating the adapter or the
        /// layout fails, the error is logged and the list is left empty.
        /// </summary>
        void Populate()
        {
            using var p = new PerfMonitor();
            try
            {
                var adapter = new DatabaseManagerAdapter(Context, recyclerSavedDatebases,
                    LoginRememberModel.Instance.Logins);
                recyclerSavedDatebases.SetLayoutManager (new LinearLayoutManager (Context));
                var decoration = new DividerItemDecoration (Context, DividerItemDecoration.Vertical);
                decoration.SetDrawable (ContextCompat.GetDrawable (Context, Resource.Drawable.divider));
                recyclerSavedDatebases.AddItemDecoration (decoration);
                // Tells RecyclerView that changes to the items do not change its own size, so it
                // can skip a full relayout when items change.
                recyclerSavedDatebases.HasFixedSize = true;
                recyclerSavedDatebases.SetAdapter(adapter);
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }
        
        public static SavedDatabaseFragment NewInstance()
        {
            // Returns null only if the constructor throws, after that exception has been logged.
            try
            {
                return new SavedDatabaseFragment();
            }
            catch (Exception e)
            {
                e.StartLog();
                return null;
            }
        }
        
    }
}
