/*
 * Drives the bag-weighing screen for the current warehouse lot. Weights come either from a paired
 * Bluetooth scale or from typed entry, and are handed to the presenter one bag at a time. The lot
 * data is read from the hosting LandingPageActivity. That data fills the totals, the last two bag
 * rows and an optional cherry-price section. A background task connects to the scale, either the
 * saved one or one picked from a list of paired devices, and then keeps decoding its text stream
 * into currentWeight, which the Pull Weight button consumes. The Confirm and Edit buttons shut the
 * scale link down before they swap in the next fragment. The socket, token source, input stream
 * and current reading are shared between that background task and the UI-thread handlers.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Recieving.LotLevel.CofirmScannedNewBags;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;
using GarmeRo.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;

using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.Design.Widget;
using System.Net.Sockets;
using System.Text;

namespace GarmeRo.Android.Views.Recieving.LotLevel.ScanNewBags
{
    /// <summary>
    /// Also serves as the click listener for the scale-picker dialog: SetItems passes this, so a
    /// tapped row arrives in OnClick as its position.
    /// </summary>
    public class ScanNewBagsFragment : global::Android.Support.V4.App.Fragment, IView, IDialogInterfaceOnClickListener
    {
        private Context context;
        private Button confirm_scanned_bags;
        private Button pull_weight;
        private TextView lotIdLabel;
        private TextView noOfBags;
        private TextView bags_text;
        private EditText manual_weight;
        private global::Android.Widget.LinearLayout cherryPriceDetails;
        private global::Android.Widget.EditText cherryPrice;
        private global::Android.Widget.EditText cherryTax;
        private global::Android.Widget.TextView cherryTotal;
        private TextView bag1;
        private TextView bag2;
        private TextView baglabel1;
        private TextView baglabel2;
        private TextView bagsLabel;
        private CheckBox direct;
        private ImageButton editPencil;
        private LinearLayout bagcontainer1;
        private LinearLayout bagcontainer2;
        /// <summary>
        /// Receives each accepted weight through PullWeight; it is created with this fragment in
        /// OnCreateView.
        /// </summary>
        private IUserActionListener presenter;
        private Typeface boldTypeface;
        private Typeface normalTypeface;
        private BluetoothAdapter bluetoothAdapter;
        private ICollection<BluetoothDevice> pairedDevices;
        private System.IO.Stream outStream = null;
        private System.IO.Stream inStream = null;
        /// <summary>
        /// A new source and token are made on every connection attempt. The token only goes to
        /// Task.Run, and the listening loop never checks it. The loop ends when a read throws an
        /// IOException after the stream or socket is closed.
        /// </summary>
        private System.Threading.CancellationToken ct;
        private System.Threading.CancellationTokenSource ts;
        public Activity containerActivity { get; set; }
        /// <summary>
        /// Total gross weight of the first bag-type summary, copied in by UpdateBagDetails and used
        /// to compute the cherry total.
        /// </summary>
        private double? totalWeight=0;
        /// <summary>
        /// Latest reading parsed from the scale stream. It is written on the background loop, and
        /// Pull Weight reads it and resets it to 0 on the UI thread.
        /// </summary>
        private double? currentWeight = 0;
        public static int flag = -1;
        /// <summary>
        /// Request code sent with the enable-Bluetooth intent.
        /// </summary>
        private static int REQUEST_ENABLE_BT = 1234;
        InputMethodManager imgr;
        View view;
        /// <summary>
        /// Null whenever no progress dialog is showing; ShowProgress uses that to show at most one
        /// dialog.
        /// </summary>
        ProgressDialog mDialogLoading;
        /// <summary>
        /// Service record UUID that both connect paths pass to CreateRfcommSocketToServiceRecord.
        /// </summary>
        private static Java.Util.UUID MY_UUID = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
      
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The host activity must exist here; OnAttach runs before OnCreate, so
            // containerActivity is already set too.
            context = Activity;
            // Both typefaces must be loaded before FindView applies them, which is why they load
            // here and not in OnCreateView.
            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");

            imgr = (InputMethodManager)context.GetSystemService(Context.InputMethodService);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.AmmendScannedBagTareWeightDetails, container, false);
            // The presenter is created first and the views bound next. Only after that can
            // HandleEvents attach handlers and UpdateBagDetails write into the widgets; reordering
            // these calls would hit null fields.
            presenter = new ScanNewBagsPresenter(this);
            FindView(view);
            HandleEvents();
            // Assumes the host is a LandingPageActivity; any other host throws an
            // InvalidCastException here and in every handler that repeats this cast.
            if (((LandingPageActivity)containerActivity).GetWhLotDTO().cropProduceStageId == (int)CropProduceStageEnum.CherryProduce)
            {
                cherryPriceDetails.Visibility = ViewStates.Visible;
            }
            else
            {
                cherryPriceDetails.Visibility = ViewStates.Gone;
            }
            UpdateBagDetails();
            // Bluetooth setup runs off the UI thread. Every dialog it raises is therefore posted
            // back with Activity.RunOnUiThread.
            Task.Run(async () =>
            {

                //check if there is connected bluetooth weighing scale
                CheckBt();
            });
            

            return view;

        }
        /// <summary>
        /// Set by CheckBt; both connect paths call GetRemoteDevice on it, so CheckBt must run
        /// before any connection attempt.
        /// </summary>
        private BluetoothAdapter mBluetoothAdapter = null;
        /// <summary>
        /// Shared by the background connect task, the listening loop and the UI-thread teardown in
        /// Confirm, Edit and OnDestroy; the teardown sets it back to null.
        /// </summary>
        private BluetoothSocket btSocket = null;


        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        /// <summary>
        /// Entry point of the scale setup: stores the default adapter, then reads the saved scale
        /// address and connects.
        /// </summary>
        private void CheckBt()
        {
            mBluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            Connect();
        }
        public void Connect()
        {
            // An empty string means no scale has been saved yet, and the next step shows the
            // device picker.
            string weighingScaleMac= BluetoothUtils.WeighingScaleMacAddress();
            SetupBluetoothWeighingScale(weighingScaleMac);
        }

        private void SetupBluetoothWeighingScale(string weighingScaleMac)
        {
            bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            // With Bluetooth off, the user is asked to enable it and the method returns without
            // connecting.
            if (!bluetoothAdapter.IsEnabled)
            {
                Intent enableIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                StartActivityForResult(enableIntent, REQUEST_ENABLE_BT);
            }
            else
            {
                GetWeighingScaleMAC(weighingScaleMac);
            }
        }
        /// <summary>
        /// this method will get user to select weighing scale if none has been saved yet
        /// </summary>
        /// <param name="weighinScaleMac"></param>
        private void GetWeighingScaleMAC(string weighinScaleMac)
        {
            if (weighinScaleMac == "")//get user to select weighing scale from the paired devices
            {
                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                // The picker lists names in the order this collection enumerates. OnClick walks
                // the same stored collection to turn the chosen position back into a device.
                pairedDevices = bluetoothAdapter.BondedDevices;
                List<String> s = new List<String>();
                foreach (var device in pairedDevices)
                    s.Add(device.Name);
                String[] items = s.ToArray();
                AlertDialog.Builder builder = new AlertDialog.Builder(context);
                builder.SetTitle(context.Resources.GetString(Resource.String.bluetooth_text)).SetItems(items, this);
                // The builder is prepared on the background thread, but the dialog is created and
                // shown on the UI thread.
                Activity.RunOnUiThread(() =>
                {

                    AlertDialog alert = builder.Create();
                    alert.Show();

                });
            }
            else
            {
                try
                {
                    BluetoothDevice device = mBluetoothAdapter.GetRemoteDevice(weighinScaleMac);
                    // Replaces any earlier token source, so teardown cancels only the latest
                    // attempt.
                    ts = new System.Threading.CancellationTokenSource();
                    ct = ts.Token;
                    btSocket = device.CreateRfcommSocketToServiceRecord(MY_UUID);
                    Activity.RunOnUiThread(() =>
                    {
                        // The progress dialog cannot be cancelled by the user. It stays up until
                        // ShowProgress(false) runs after a successful or a failed connect.
                        ShowProgress(true);
                    });
                    Task.Run(async () =>
                    {
                        if (btSocket.IsConnected)
                        {
                            btSocket.Close();
                        }
                        // ConnectAsync throws inside the task, not in the catch below, so a scale that
                        // is off or out of range is handled here: the progress dialog closes and the
                        // socket is released.
                        try
                        {
                            await btSocket.ConnectAsync();
                        }
                        catch (Exception e)
                        {
                            ScaleConnectionFailed(e);
                        }
                        // After a failed connect the socket has been closed by
                        // ScaleConnectionFailed, so this check skips listening.
                        if (btSocket.IsConnected)
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                ShowProgress(false);
                            });
                            // Keeps this task alive for as long as the scale link stays open,
                            // because the listening loop only returns on an IOException.
                            await beginListenForDataAsync();
                        }
                    }, ct);
                }
                catch (Exception e)
                {
                    // Handles failures raised before the task starts, for example GetRemoteDevice
                    // rejecting a malformed address. The socket close is attempted, and any error
                    // from it is swallowed.
                    Console.WriteLine(e.Message);
                    try
                    {
                        btSocket.Close();
                    }
                    catch (Exception)
                    {
                    }
                }

            }

        }
        //dialog onclick event
        public void OnClick(IDialogInterface dialog, int which)
        {
            //get the user selected weighing scale mac
            int i=0;
            // Counts positions through the same pairedDevices collection that built the dialog
            // items, so position which selects the device shown at that row.
            foreach (var device in pairedDevices)
            {
                if (i == which)
                {
                    // Saving the address makes later visits take the saved-address path in
                    // GetWeighingScaleMAC and skip the picker.
                    GarmeRo.Utils.BluetoothUtils.PersistWeighingScaleMACAddress(device.Address);
                    try
                    {
                        // From here on the steps match the saved-address path: a fresh token
                        // source and socket, the progress dialog, a background connect, then
                        // listening.
                        BluetoothDevice bdevice = mBluetoothAdapter.GetRemoteDevice(device.Address);
                        ts = new System.Threading.CancellationTokenSource();
                        ct = ts.Token;
                        btSocket = bdevice.CreateRfcommSocketToServiceRecord(MY_UUID);
                        Activity.RunOnUiThread(() =>
                        {
                            ShowProgress(true);
                        });
                        Task.Run(async () =>
                        {
                            if (btSocket.IsConnected)
                            {
                                btSocket.Close();
                            }
                            // A chosen device that cannot be reached closes the progress dialog and
                            // releases the socket, as on the saved scale's path.
                            try
                            {
                                await btSocket.ConnectAsync();
                            }
                            catch (Exception e)
                            {
                                ScaleConnectionFailed(e);
                            }
                            if (btSocket.IsConnected)
                            {
                                Activity.RunOnUiThread(() =>
                                {
                                    ShowProgress(false);
                                });
                                await beginListenForDataAsync();
                            }
                        }, ct);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        try
                        {
                            btSocket.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Only the chosen device is connected; the loop stops once it is handled.
                    break;
                }
                i++;
            }
        }
        /// <summary>
        /// A scale that cannot be reached (off or out of range) closes the progress dialog and
        /// releases the socket.
        /// </summary>
        private void ScaleConnectionFailed(Exception e)
        {
            Console.WriteLine(e.Message);
            btSocket.Close();
            Activity.RunOnUiThread(() =>
            {
                ShowProgress(false);
            });
        }
        /// <summary>
        /// this method will still run in background to listen to data being transmitted on connected bag scale
        /// </summary>
        /// <returns></returns>
        public async Task beginListenForDataAsync()
        {
            try
            {
                inStream = btSocket.InputStream;
                String data = "";
                String rest = "";
                Regex re = new Regex(@"\d{4}\.\d{2}");
                bool isFound = false;
                while (true)
                {
                    // Each read fills a fresh 1024-byte buffer, and only the bytes it read are
                    // decoded. A reading can arrive over several reads, so the text after the
                    // last line break or space (rest) waits for the bytes of the next read.
                    byte[] buffer = new byte[1024];
                    int read = await inStream.ReadAsync(buffer, 0, buffer.Length);

                    data = rest + Encoding.UTF8.GetString(buffer, 0, read);
                    // Tokens are split on CR, LF, CRLF and space. "\r\n" is listed before "\r", so
                    // a CRLF counts as one break. Example: "+0012.50\r\n001" gives "+0012.50" and
                    // "001". The "001" stays in rest, and "+0012.50" is stripped to "0012.50" and
                    // parsed as 12.5.
                    string[] dataArr = data.Split(new string[] { "\r\n", "\r", "\n"," " },StringSplitOptions.None);
                    rest = dataArr[dataArr.Length - 1];
                    foreach(string d in dataArr.Take(dataArr.Length - 1))
                    {
                        try
                        {
                            // Drops everything except digits and dots. A token left empty or with
                            // several dots fails to parse, is logged by the catch, and leaves
                            // currentWeight unchanged.
                            data = Regex.Replace(d, @"[^0-9.]", "");
                           // currentWeight always holds the last whole token that parsed. The scale
                           // writes a dot, whatever the phone's language. Pull Weight picks up this
                           // value, so a zero reading from the scale disables Pull Weight until a
                           // positive reading arrives.
                           currentWeight =  double.Parse(data, System.Globalization.CultureInfo.InvariantCulture);
                            if (currentWeight>0)
                                data = "";
                            Console.WriteLine(currentWeight);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }
            catch (System.IO.IOException e)
            {
                Console.WriteLine(e.Message);
            }
        }
      
        private void HandleEvents()
        {
            // Switches between typed entry and scale mode. Checking it clears the weight field,
            // focuses it and forces the keyboard open. Unchecking it sets the field to "0" and
            // hides it, so ValueValidated would reject that value anyway.
            direct.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) =>
            {
                if (direct.Checked)
                {
                    pull_weight.Text = context.Resources.GetString(Resource.String.direct_entry_button_text);
                    manual_weight.Enabled = true;
                    manual_weight.Text = "";
                    manual_weight.SetSelection(manual_weight.Text.Length);
                    manual_weight.SetCursorVisible(true);
                    manual_weight.Visibility = global::Android.Views.ViewStates.Visible;
                    manual_weight.RequestFocus();
                    imgr.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
                }
                else
                {
                    pull_weight.Text = context.Resources.GetString(Resource.String.PullWeight);
                    manual_weight.Enabled = false;
                    manual_weight.Text = "0";
                    manual_weight.Visibility = global::Android.Views.ViewStates.Invisible;
                }
            };
            confirm_scanned_bags.Click += (object sender, EventArgs e) =>
            {
                    // Price and total reach the lot only when they parse to positive numbers in
                    // the current culture; the tax text is copied as typed.
                    if (ValueValidated(cherryPrice.Text))
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().basePrice = double.Parse(cherryPrice.Text);
                    }
                    if (ValueValidated(cherryTotal.Text))
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().pricePaid = double.Parse(cherryTotal.Text);
                    }
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().taxAllocation = cherryTax.Text;
                    // Navigation is blocked until the first bag-type summary has a positive total
                    // gross weight. The price fields above are written to the lot even when this
                    // check returns.
                    if (((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs == null || ((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs.Count == 0 || ((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs[0].totalGrossWeight <= 0)
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.WeighBags), ToastLength.Long).Show();
                    return;
                }

                        // The scale link is torn down before leaving so the listening loop's
                        // pending read ends. The streams and socket are closed and the references
                        // cleared.
                        if (ts != null)
                        {
                            ts.Cancel();
                        }
                        if (inStream != null)
                        {
                            inStream.Close();
                            inStream = null;
                        }
                        if (btSocket != null)
                        {
                            btSocket.InputStream.Close();
                            btSocket.OutputStream.Close();
                            btSocket.Close();
                            btSocket = null;
                        }
                        // Replaces the content frame with the confirmation screen. The fragment is
                        // recorded in the host's activeCenterFragments and placed on the back
                        // stack, so Back returns here.
                        global::Android.Support.V4.App.Fragment fragment = new ConfirmScannedNewBagsFragment();

                        global::Android.Support.V4.App.FragmentTransaction transaction =
                            FragmentManager.BeginTransaction();
                        transaction.Replace(
                            Resource.Id.content_frame,
                            fragment);
                        transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                        ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                        transaction.AddToBackStack(null);
                        transaction.Commit();

            };
            pull_weight.Click += async (object sender, EventArgs e) =>
            {
                // Taking focus off the total field here lets the next tap on it re-enable editing
                // through its Click handler.
                if (bags_text.HasFocus)
                {
                    bags_text.ClearFocus();
                    bags_text.SetCursorVisible(false);
                }
                // Typed entry is sent only when positive. The button is disabled around the
                // presenter call and re-enabled as soon as that call returns.
                if (direct.Checked && ValueValidated(manual_weight.Text))
                {
                    pull_weight.Enabled = false;
                    pull_weight.Clickable = false;
                    pull_weight.Alpha = 0.5f;
                    this.presenter.PullWeight(double.Parse(manual_weight.Text));
                    pull_weight.Enabled = true;
                    pull_weight.Clickable = true;
                    pull_weight.Alpha = 1f;
                }
                else if ((!direct.Checked) && ValueValidatedPullWeight())
                {
                    pull_weight.Enabled = false;
                    pull_weight.Clickable = false;
                    pull_weight.Alpha = 0.5f;
                    // Resetting the reading to 0 means the same reading is never sent twice.
                    // Example: the scale reports 12.5 and a tap sends 12.5. A second tap before a
                    // new positive reading arrives fails ValueValidatedPullWeight, and only the
                    // weight field is cleared.
                    this.presenter.PullWeight(currentWeight.Value);
                    this.currentWeight = 0;
                    // The button stays disabled for three seconds after a scale weight is sent.
                    await Task.Delay(3000);
                    pull_weight.Enabled = true;
                    pull_weight.Clickable = true;
                    pull_weight.Alpha = 1f;
                }
                // The weight field is cleared after every tap, including taps whose entry was
                // rejected.
                manual_weight.Text = "";
                manual_weight.SetSelection(manual_weight.Text.Length);
            };
            editPencil.Click += (object sender, EventArgs e) =>
            {
                // Editing is offered only when the first bag-type summary holds at least one bag
                // record; otherwise the snackbar explains that no bags were found.
                if (((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs != null && ((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs.Count > 0 && ((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs != null && ((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs.Count > 0)
                {
                    // Same teardown as Confirm before navigating, so the scale link is not left
                    // open behind the edit screen.
                    if (ts != null)
                    {
                        ts.Cancel();
                    }
                    if (inStream != null)
                    {
                        inStream.Close();
                        inStream = null;
                    }
                    if (btSocket != null)
                    {
                        btSocket.InputStream.Close();
                        btSocket.OutputStream.Close();
                        btSocket.Close();
                        btSocket = null;
                    }
                    global::Android.Support.V4.App.Fragment fragment = new GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBags.EditScannedBagsFragment();

                    global::Android.Support.V4.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();
                    transaction.Replace(Resource.Id.content_frame, fragment);
                    transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                    transaction.AddToBackStack(null);
                    transaction.Commit();
                }
                else
                {
                    showSnackBar();
                }
            };
            // Tapping the total makes it focusable and shows its cursor; Pull Weight clears that
            // state again.
            bags_text.Click += (object sender, EventArgs e)=>
                {
                    bags_text.FocusableInTouchMode = true;
                    bags_text.SetCursorVisible(true);
                };
        }
        /// <summary>
        /// True only for a positive reading, so 0 (the value after each pull) blocks the next pull.
        /// </summary>
        private bool ValueValidatedPullWeight()
        {
            if (currentWeight <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Accepts only text that parses, in the current culture, to a number above zero. Empty
        /// text, "0", negative values and unparsable text such as "abc" (caught) all return false.
        /// </summary>
        private bool ValueValidated(string textToBeValidated)
        {
            if (TextUtils.IsEmpty(textToBeValidated))
                return false;
            else
            {
                try
                {
                    if (Double.Parse(textToBeValidated) > 0)
                        return true;
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }

        }


        /// <summary>
        /// Binds every widget and applies the fonts. Both recent-bag rows start hidden until
        /// UpdateBagDetails decides which to show.
        /// </summary>
        private void FindView(View view)
        {
            confirm_scanned_bags = view.FindViewById<Button>(Resource.Id.confirm_scanned_bags);
            pull_weight = view.FindViewById<Button>(Resource.Id.pull_weight);
            noOfBags = view.FindViewById<TextView>(Resource.Id.no_of_bags);
            bags_text = view.FindViewById<TextView>(Resource.Id.bags_text);
            bag1 = view.FindViewById<TextView>(Resource.Id.bag1);
            bag2 = view.FindViewById<TextView>(Resource.Id.bag2);
            baglabel1 = view.FindViewById<TextView>(Resource.Id.baglabel1);
            baglabel2 = view.FindViewById<TextView>(Resource.Id.baglabel2);
            bagcontainer1 = view.FindViewById<LinearLayout>(Resource.Id.bagcontainer1);
            bagcontainer2 = view.FindViewById<LinearLayout>(Resource.Id.bagcontainer2);
            lotIdLabel = view.FindViewById<TextView>(Resource.Id.transaction_number);
            bagsLabel = view.FindViewById<TextView>(Resource.Id.bagsLabel);
            editPencil = view.FindViewById<ImageButton>(Resource.Id.editWeight);
            direct = view.FindViewById<CheckBox>(Resource.Id.direct);
            manual_weight = view.FindViewById<EditText>(Resource.Id.manual_weight);
            cherryPriceDetails= view.FindViewById<global::Android.Widget.LinearLayout>(Resource.Id.cherryPriceDetails);
            cherryPrice= view.FindViewById<global::Android.Widget.EditText>(Resource.Id.cherryPrice);
            cherryTax = view.FindViewById<global::Android.Widget.EditText>(Resource.Id.cherryTax);
            cherryTotal = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.cherryTotal);
            

            bagcontainer1.Visibility = ViewStates.Invisible;
            bagcontainer2.Visibility = ViewStates.Invisible;
            lotIdLabel.SetTypeface(boldTypeface, TypefaceStyle.Bold);
            noOfBags.SetTypeface(boldTypeface, TypefaceStyle.Bold);
            bagsLabel.SetTypeface(normalTypeface, TypefaceStyle.Normal);
            bags_text.SetTypeface(boldTypeface, TypefaceStyle.Bold);
            bag1.SetTypeface(normalTypeface, TypefaceStyle.Normal);
            bag2.SetTypeface(normalTypeface, TypefaceStyle.Normal);
            baglabel1.SetTypeface(normalTypeface, TypefaceStyle.Normal);
            baglabel2.SetTypeface(normalTypeface, TypefaceStyle.Normal);
            confirm_scanned_bags.SetTypeface(normalTypeface, TypefaceStyle.Normal);
            pull_weight.SetTypeface(normalTypeface, TypefaceStyle.Normal);


        }

        /// <summary>
        /// Cancels the connection attempt and closes the stream and socket. Any exception in that
        /// teardown is swallowed, so base.OnDestroy always runs.
        /// </summary>
        public override void OnDestroy()
        {
            try
            {
                ts.Cancel();
                if (inStream != null)
                {
                    inStream.Close();
                    inStream = null;
                }
                if (btSocket != null)
                {
                    btSocket.InputStream.Close();
                    btSocket.OutputStream.Close();
                    btSocket.Close();
                    btSocket = null;
                }
            }
            catch (Exception)
            {
            }
            base.OnDestroy();
        }
        /// <summary>
        /// ShowProgress(false) dismisses the dialog and clears the field, so a later
        /// ShowProgress(true) can build a new one.
        /// </summary>
        public void ShowProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.ConnectingToScale), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else
            {
                if (mDialogLoading != null)
                {
                    mDialogLoading.Dismiss();
                    mDialogLoading = null;
                }
            }

        }

        public void UpdateBagDetails()
        {
            WhLotProcessingBagTypeSummaryDTO bagTypeProccessingSummaryDTO = null;
            try
            {
                // A missing lot, summary list or first summary throws here. The catch leaves the
                // summary null, and the method returns without touching the views.
                bagTypeProccessingSummaryDTO = ((LandingPageActivity)containerActivity).GetWhLotDTO().whLotProcessingBagTypeSummaryDTOs[0];
            }
            catch (Exception)
            {
            }
            if (bagTypeProccessingSummaryDTO == null)
                return;

            noOfBags.Text = bagTypeProccessingSummaryDTO.numberOfBags.ToString();
            totalWeight = bagTypeProccessingSummaryDTO.totalGrossWeight;
            bags_text.Text = totalWeight.ToString()+" Kg";
            // Shows at most the two most recent bags. With one bag, only the second row is shown,
            // under the bag_1 label. With 5 bags, the first row reads "bag" + "5" with the weight
            // of item 4 and the second reads "bag" + "4" with the weight of item 3.
            switch (bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs.Count)
            {
                case 0:
                    bagcontainer1.Visibility = ViewStates.Invisible;
                    bagcontainer2.Visibility = ViewStates.Invisible;
                    break;
                case 1:
                    bagcontainer1.Visibility = ViewStates.Invisible;
                    bagcontainer2.Visibility = ViewStates.Visible;
                    baglabel2.Text = context.Resources.GetString(Resource.String.bag_1);
                    bag2.Text = bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs[0].grossWeight.ToString() + "kg";

                    break;
                default:
                    bagcontainer1.Visibility = ViewStates.Visible;
                    bagcontainer2.Visibility = ViewStates.Visible;
                    baglabel1.Text = context.Resources.GetString(Resource.String.bag) + bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs.Count.ToString();
                    baglabel2.Text = context.Resources.GetString(Resource.String.bag) + (bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs.Count - 1).ToString();
                    bag1.Text = ((bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs[bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs.Count - 1]).grossWeight.ToString()) + "kg";
                    bag2.Text = ((bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs[bagTypeProccessingSummaryDTO.whLotProcessingBagDataDTOs.Count - 2]).grossWeight.ToString()) + "kg";
                    break;

            }

            // Recomputes the cherry total only when a positive price is entered. Example: price 2
            // with a total weight of 150 writes "300".
            if (ValueValidated(cherryPrice.Text))
            {
                double cherryTotalPaid = double.Parse(cherryPrice.Text) *totalWeight.Value;
                cherryTotal.Text = cherryTotalPaid.ToString();
            }
        }

        public Activity GetContainerActivity()
        {
            return containerActivity;
        }

        /// <summary>
        /// Anchored to the edit pencil. The action's empty handler relies on the Snackbar closing
        /// itself when its action is tapped.
        /// </summary>
        public void showSnackBar()
        {



            Snackbar snackbar = Snackbar
                .Make(editPencil, context.Resources.GetString(Resource.String.no_bags_found), Snackbar.LengthShort)
                .SetAction(context.Resources.GetString(Resource.String.dismiss), (v) =>
                {

                });

            snackbar.Show();
        }


        private void updatePriceDetails()
        {
        }
    }
}
