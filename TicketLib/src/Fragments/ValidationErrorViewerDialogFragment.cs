/*
 * Shows the validation errors from a save result as a list in a dialog. NewInstance serializes the
 * ReturnedSaveFuncInfo to JSON in the fragment's argument bundle, and OnCreate deserializes it
 * back into validationResult. OnCreateView then inflates the layout, Initialize finds the
 * RecyclerView and Populate binds it to a ValidationErrorAdapter. Each step runs inside a
 * PerfMonitor and logs exceptions to WebErrorLog instead of throwing them.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using TicketLib.Adapters;
using R = TicketLib.Resource;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;

namespace TicketLib.Fragments
{
    public class ValidationErrorViewerDialogFragment : DialogFragment
    {
        private RecyclerView recycler;
        /// <summary>
        /// Set in OnCreate, which runs before OnCreateView, so Populate reads it after it has been
        /// filled.
        /// </summary>
        private ReturnedSaveFuncInfo validationResult;

        public override void OnCreate(Bundle savedInstanceState)
        {
            using (PerfMonitor perfMonitor = new PerfMonitor("OnCreate"))  
            {
                try
                {
                    base.OnCreate(savedInstanceState);

                    // Arguments is null when the fragment was not built through NewInstance, and
                    // validationResult then stays null.
                    if (Arguments != null)
                    {                                                
                        // The "validationResult" key must match the one written in NewInstance.
                        validationResult = JsonConvert.DeserializeObject<ReturnedSaveFuncInfo>(Arguments.GetString("validationResult"));
                    }
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using (PerfMonitor perfMonitor = new PerfMonitor("OnCreateView"))  
            {
                try
                {
                    View view = inflater.Inflate(R.Layout.fragment_validation_error_viewer, container, false);
                    // Initialize has to come first, because Populate uses the recycler field that
                    // Initialize sets.
                    Initialize(view);
                    Populate();
                    return view;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // On failure no view is returned, so the dialog has no content.
                    return null;
                }
            }
        }
        
        public static ValidationErrorViewerDialogFragment NewInstance(ReturnedSaveFuncInfo results)
        {
            using (PerfMonitor perfMonitor = new PerfMonitor("NewInstance"))  
            {
                try
                {
                    ValidationErrorViewerDialogFragment frag = new ValidationErrorViewerDialogFragment();
                    Bundle args = new Bundle();

                    // The result is stored as JSON text in the arguments, which the fragment keeps
                    // when the system recreates it.
                    args.PutString("validationResult", JsonConvert.SerializeObject(results));
                    frag.Arguments = args;
                    return frag;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Callers get null if building the fragment fails and should check for it
                    // before showing the dialog.
                    return null;
                }
            }
        }

        private void Initialize(View view)
        {
            using (PerfMonitor perfMonitor = new PerfMonitor("Initialize"))  
            {
                try
                {
                    // If the layout has no view with this id, recycler is null and the calls in
                    // Populate throw, which its catch logs.
                    this.recycler = view.FindViewById<RecyclerView>(R.Id.recycler);                    
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void Populate()
        {
            using (PerfMonitor perfMonitor = new PerfMonitor("Populate"))  
            {
                try
                {
                    this.recycler.SetLayoutManager(new LinearLayoutManager(this.Activity));
                    this.recycler.SetItemAnimator(new DefaultItemAnimator());
                    this.recycler.SetAdapter(new ValidationErrorAdapter(validationResult));
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
