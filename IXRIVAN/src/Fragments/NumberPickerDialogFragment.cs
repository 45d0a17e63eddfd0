/*
 * Lets the user set a quantity for one product line in a dialog and hands it to whoever subscribed
 * to OnValueChanged, converted between the product's two units. NewInstance packs the product,
 * unit and order Guids and the unit choice into arguments. OnCreate reads them back, loads the
 * order and reads the three step sizes from preferences. OnCreateView then calls Initialize to
 * find the views and Populate to label the step buttons and wire the handlers, in that order,
 * because Populate uses the fields that Initialize sets. The digit and step handlers change the
 * shared float state and post its text to the edit box, whose TextChanged parses it back;
 * Done_Click turns state into both quantities, raises the event and dismisses, and OnDestroyView
 * unwires every handler.
 */
using EntityCache.Business;
using AndroidX.Fragment.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using System;
using IXRIVAN.ViewAux;
using IXRIVAN.Classes.Misc;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Fragments
{
    /// <summary>
    /// Quantity picker for one product line. Digits replace the value, step buttons add or
    /// subtract, and Done reports the quantity in both units through OnValueChanged.
    /// </summary>
    public class NumberPickerDialogFragment : DialogFragment
    {
        /// <summary>
        /// Digit buttons. Number_click tells them apart by comparing the sender with these fields,
        /// so each must hold the exact view found in Initialize.
        /// </summary>
        PersianButton zero;
        PersianButton one;
        PersianButton two;
        PersianButton three;
        PersianButton four;
        PersianButton five;
        PersianButton six;
        PersianButton seven;
        PersianButton eight;
        PersianButton nine;
        /// <summary>
        /// Step buttons, all routed to PlusMinus_Click, which also identifies the pressed one by
        /// reference comparison against these fields.
        /// </summary>
        PersianButton minus50;
        PersianButton minus10;
        PersianButton minus5;
        PersianButton plus50;
        PersianButton plus10;
        PersianButton plus5;
        /// <summary>
        /// Edit box that shows state; its TextChanged event is the only path by which typed text
        /// reaches state.
        /// </summary>
        PersianEditText value;
        /// <summary>
        /// The current quantity. It is kept in sync with the edit box through Value_TextChanged, so
        /// typing, digits and steps all act on the same number.
        /// </summary>
        float state;

        /// <summary>
        /// done, plus and minus are text views used as buttons. Their Click events are wired the
        /// same way as the real buttons.
        /// </summary>
        PersianTextView done;
        PersianTextView plus;
        PersianTextView minus;

        /// <summary>
        /// Read from the arguments in OnCreate. Done_Click looks the product up by it to learn
        /// whether a second unit exists and to get V2Qt.
        /// </summary>
        Guid productGuid;
        /// <summary>
        /// Passed unchanged into the event for two-unit products and replaced by Guid.Empty for
        /// single-unit ones.
        /// </summary>
        Guid VGuid;
        /// <summary>
        /// Done_Click invokes this without a null check, so a subscriber must be attached before
        /// Done is pressed. With none, the call throws, the exception is logged and Dismiss is
        /// skipped.
        /// </summary>
        public event EventHandler<ProductValueChangedEventArgs> OnValueChanged;
        /// <summary>
        /// The order loaded in OnCreate. The picker never reads it and only hands it back in each
        /// event.
        /// </summary>
        OrderBusiness pishfactor;
        /// <summary>
        /// Decides which unit state counts in. Done_Click divides by V2Qt for V1 and multiplies by
        /// it for V2.
        /// </summary>
        VahedSelect vSelect;

        /// <summary>
        /// Step sizes read from preferences, with defaults 5, 10 and 50. The plus5/plus10/plus50
        /// buttons use firstStep/secondStep/thirdStep, so their labels come from these values and not
        /// from their names.
        /// </summary>
        int firstStep;
        int secondStep;
        int thirdStep;


        public enum VahedSelect
        {
            V1,
            V2
        }

        /// <summary>
        /// Runs before OnCreateView, so the step sizes are already set when Populate writes them
        /// into the button labels.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            // Each method creates a PerfMonitor and disposes it in finally, so it is disposed on
            // normal and exceptional exits alike.
            var monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);


                // With no arguments, productGuid and VGuid stay empty, pishfactor stays null and
                // vSelect keeps its default V1.
                if (Arguments != null)
                {
                    // TryParse leaves the Guid empty when the argument is missing or invalid.
                    Guid.TryParse(Arguments.GetString("ProductGuid"), out productGuid);
                    Guid.TryParse(Arguments.GetString("VahedGuid"), out VGuid);
                    // Without OrderGuid, Guid.Empty is passed, as when NewInstance was given a
                    // null order.
                    pishfactor = OrderBusiness.Get(Guid.Parse(Arguments.GetString("OrderGuid", Guid.Empty.ToString())), false);
                    // Stored as the enum's int, so reordering V1 and V2 would change the meaning
                    // of saved arguments.
                    vSelect = (VahedSelect)Arguments.GetInt("vSelect");
                }
                // The preferences are read on every creation, even without arguments, so a changed
                // step size shows the next time the dialog opens.
                var prefs = Activity.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                // A stored value is used as is. A step of 0 makes that plus/minus pair change
                // nothing except the clamp to zero.
                firstStep = prefs.GetInt("factorIncDecFirst", 5);
                secondStep = prefs.GetInt("factorIncDecSecond", 10);
                thirdStep = prefs.GetInt("factorIncDecThird", 50);

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. An exception while reading the arguments
                // also skips the preference reads, which leaves all three steps at 0.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Initialize must run before Populate, because Populate dereferences every view field that
        /// Initialize fills.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var monitor = new PerfMonitor();
            try
            {
                // attachToRoot is false because the DialogFragment attaches the returned view
                // itself.
                var view = inflater.Inflate(ixrivan.Resource.Layout.numberpickerdialogfragment, container, false); //Set your layout here

                Initialize(view);
                Populate();
                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Arguments travel in a Bundle, so they survive when the framework re-creates the fragment
        /// with its parameterless constructor.
        /// </summary>
        public static NumberPickerDialogFragment NewInstance(Guid productGuid, Guid VGuid, OrderBusiness order, VahedSelect vSelect)
        {
            var monitor = new PerfMonitor();
            try
            {
                var edit = new NumberPickerDialogFragment();
                Bundle bundle = new Bundle();
                bundle.PutString("ProductGuid", productGuid.ToString());
                bundle.PutString("VahedGuid", VGuid.ToString());
                if (order != null)
                {
                    bundle.PutString("OrderGuid", order.Guid.ToString());
                }
                // Enums are not bundle types, so the int value is stored and cast back in
                // OnCreate.
                bundle.PutInt("vSelect", (int)vSelect);
                edit.Arguments = bundle;

                return edit;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Callers get null on failure and must check it before showing the dialog.
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Binds each field to a layout view by id. An id missing from the layout yields null,
        /// which Populate would then dereference, and the error would be logged.
        /// </summary>
        void Initialize(View view)
        {
            var monitor = new PerfMonitor();
            try
            {
                zero = view.FindViewById<PersianButton>(ixrivan.Resource.Id.zero);
                one = view.FindViewById<PersianButton>(ixrivan.Resource.Id.one);
                two = view.FindViewById<PersianButton>(ixrivan.Resource.Id.two);
                three = view.FindViewById<PersianButton>(ixrivan.Resource.Id.three);
                four = view.FindViewById<PersianButton>(ixrivan.Resource.Id.four);
                five = view.FindViewById<PersianButton>(ixrivan.Resource.Id.five);
                six = view.FindViewById<PersianButton>(ixrivan.Resource.Id.six);
                seven = view.FindViewById<PersianButton>(ixrivan.Resource.Id.seven);
                eight = view.FindViewById<PersianButton>(ixrivan.Resource.Id.eight);
                nine = view.FindViewById<PersianButton>(ixrivan.Resource.Id.nine);
                minus = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.minus);
                minus5 = view.FindViewById<PersianButton>(ixrivan.Resource.Id.minus5);
                minus10 = view.FindViewById<PersianButton>(ixrivan.Resource.Id.minus10);
                minus50 = view.FindViewById<PersianButton>(ixrivan.Resource.Id.minus50);
                plus = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.plus);
                plus5 = view.FindViewById<PersianButton>(ixrivan.Resource.Id.plus5);
                plus10 = view.FindViewById<PersianButton>(ixrivan.Resource.Id.plus10);
                plus50 = view.FindViewById<PersianButton>(ixrivan.Resource.Id.plus50);
                value = view.FindViewById<PersianEditText>(ixrivan.Resource.Id.value);
                done = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.done);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        void Populate()
        {
            var monitor = new PerfMonitor();
            try
            {
                // Labels follow the configured steps. With factorIncDecFirst set to 3, plus5 reads
                // "+3" and minus5 reads "-3", and PlusMinus_Click also steps by 3.
                plus5.Text = "+" + firstStep;
                plus10.Text = "+" + secondStep;
                plus50.Text = "+" + thirdStep;

                minus5.Text = "-" + firstStep;
                minus10.Text = "-" + secondStep;
                minus50.Text = "-" + thirdStep;

                // The ten digit buttons share one handler, which distinguishes them by sender.
                zero.Click += Number_click;
                one.Click += Number_click;
                two.Click += Number_click;
                three.Click += Number_click;
                four.Click += Number_click;
                five.Click += Number_click;
                six.Click += Number_click;
                seven.Click += Number_click;
                eight.Click += Number_click;
                nine.Click += Number_click;

                plus.Click += PlusMinus_Click;
                plus5.Click += PlusMinus_Click;
                plus10.Click += PlusMinus_Click;
                plus50.Click += PlusMinus_Click;

                minus.Click += PlusMinus_Click;
                minus5.Click += PlusMinus_Click;
                minus10.Click += PlusMinus_Click;
                minus50.Click += PlusMinus_Click;

                done.Click += Done_Click;
                // Without this subscription, typed values would never reach state, and Done would
                // report the last value set by a button.
                value.TextChanged += Value_TextChanged;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }

        }

        private void Value_TextChanged(object sender, TextChangedEventArgs e)
        {
            var monitor = new PerfMonitor();
            try
            {
                // Keeps state in step with manual edits. Setting value.Text in the click handlers
                // also triggers this and parses the same number back.
                state = Utilities.ParseTofloat(e.Text.ToString());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Works on state, not on the text. With 12 showing and secondStep 10, pressing plus10
        /// gives 22.
        /// </summary>
        private void PlusMinus_Click(object sender, EventArgs e)
        {
            var monitor = new PerfMonitor();
            try
            {
                // The cast works for both the PersianButton steps and the PersianTextView plus and
                // minus, since FindViewById only returns views.
                var viewSender = (View)sender;
                // Reference comparison. A sender that matches none of the eight leaves state
                // unchanged; it is still clamped and posted back.
                if (viewSender == plus)
                {
                    // plus and minus always step by exactly 1, whatever the preferences hold.
                    state += 1;
                }
                else if (viewSender == plus5)
                {
                    state += firstStep;
                }
                else if (viewSender == plus10)
                {
                    state += secondStep;
                }
                else if (viewSender == plus50)
                {
                    state += thirdStep;
                }
                else if (viewSender == minus)
                {
                    state -= 1;
                }
                else if (viewSender == minus5)
                {
                    state -= firstStep;
                }
                else if (viewSender == minus10)
                {
                    state -= secondStep;
                }
                else if (viewSender == minus50)
                {
                    state -= thirdStep;
                }
                // Steps clamp at zero. For example, 3 minus 5 gives 0, not -2.
                if (state < 0)
                    state = 0;

                // The text is set in a later UI message, so Value_TextChanged re-parses the same
                // value after this handler returns.
                value.Post(() =>
                {
                    // A whole float such as 22 shows as "22" with no decimal part.
                    value.Text = state.ToString();
                });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Uses state as last parsed, so a typed value counts even if no button was pressed.
        /// </summary>
        private void Done_Click(object sender, EventArgs e)
        {
            var monitor = new PerfMonitor();
            try
            {
                var product = ProductCompactBusiness.Get(productGuid);
                // The product has a second unit, so both quantities are sent, converted through
                // V2Qt, the number of first units in one second unit.
                if (product.V2Guid != Guid.Empty)
                {
                    // Entered in the first unit: with V2Qt 12, a value of 24 gives Qt 24 and Qt2
                    // 2. V2Qt 0 would make Qt2 infinite or NaN.
                    if (vSelect == VahedSelect.V1)
                        OnValueChanged(this, new ProductValueChangedEventArgs
                        {
                            ProductGuid = productGuid,
                            Qt = state,
                            Qt2 = (state / product.V2Qt),
                            Pishfactor = pishfactor,
                            vGuid = VGuid
                        });
                    else
                        OnValueChanged(this, new ProductValueChangedEventArgs
                        {
                            ProductGuid = productGuid,
                            Qt = state * (product.V2Qt),
                            Qt2 = state,
                            Pishfactor = pishfactor,
                            vGuid = VGuid
                        });

                }
                else
                {
                    // A single-unit product reports Qt2 0 and an empty unit Guid, whichever unit
                    // is selected.
                    OnValueChanged(this, new ProductValueChangedEventArgs
                    {
                        ProductGuid = productGuid,
                        Qt = state,
                        Qt2 = 0,
                        Pishfactor = pishfactor,
                        vGuid = Guid.Empty
                    });
                }
                // Reached only when the event handlers return without throwing. Any exception
                // leaves the dialog open with its value intact.
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// A digit replaces the whole value instead of appending, so only 0 to 9 can be entered
        /// this way.
        /// </summary>
        private void Number_click(object sender, EventArgs e)
        {
            var monitor = new PerfMonitor();
            try
            {
                var viewSender = (View)sender;
                // The value is replaced, not extended. Pressing seven with 40 showing gives 7, not
                // 407.
                if (viewSender == zero)
                {
                    state = 0;
                }
                else if (viewSender == one)
                {
                    state = 1;
                }
                else if (viewSender == two)
                {
                    state = 2;
                }
                else if (viewSender == three)
                {
                    state = 3;
                }
                else if (viewSender == four)
                {
                    state = 4;
                }
                else if (viewSender == five)
                {
                    state = 5;
                }
                else if (viewSender == six)
                {
                    state = 6;
                }
                else if (viewSender == seven)
                {
                    state = 7;
                }
                else if (viewSender == eight)
                {
                    state = 8;
                }
                else if (viewSender == nine)
                {
                    state = 9;
                }

                // Posted as in PlusMinus_Click. The box then shows the digit, and
                // Value_TextChanged parses it back to the same number.
                value.Post(() =>
                {
                    value.Text = state.ToString();
                });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// In a DialogFragment this runs before OnCreateView, so the window is configured before
        /// any content view exists.
        /// </summary>
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var monitor = new PerfMonitor();
            try
            {
                var dialog = base.OnCreateDialog(savedInstanceState);

                // The no-title request must come before the dialog's content is set, which happens
                // after OnCreateDialog returns.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                return dialog;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Handlers are removed before the base call so that views kept by this fragment hold no
        /// references after the view is destroyed. Failures are ignored so that base.OnDestroyView
        /// always runs.
        /// </summary>
        public override void OnDestroyView()
        {
            var monitor = new PerfMonitor();
            try
            {
                // The removals run in order inside one try, so a null field stops all later
                // removals while base.OnDestroyView still runs.
                zero.Click -= Number_click;
                one.Click -= Number_click;
                two.Click -= Number_click;
                three.Click -= Number_click;
                four.Click -= Number_click;
                five.Click -= Number_click;
                six.Click -= Number_click;
                seven.Click -= Number_click;
                eight.Click -= Number_click;
                nine.Click -= Number_click;

                plus.Click -= PlusMinus_Click;
                plus5.Click -= PlusMinus_Click;
                plus10.Click -= PlusMinus_Click;
                plus50.Click -= PlusMinus_Click;

                minus.Click -= PlusMinus_Click;
                minus5.Click -= PlusMinus_Click;
                minus10.Click -= PlusMinus_Click;
                minus50.Click -= PlusMinus_Click;

                done.Click -= Done_Click;
                value.TextChanged -= Value_TextChanged;
            }
            catch { }
            finally
            {
                monitor.Dispose();
            }
            base.OnDestroyView();
        }
    }
}
