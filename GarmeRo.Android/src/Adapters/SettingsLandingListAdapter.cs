/*
 * Shows settings titles in recycler cards and reports taps on a card's layout to a ClickListener
 * by position. Rows 2 and 3 also show a check box each, and together they act as a two-way choice
 * over one stored printer setting. Row 2 is checked when PrinterConfig() is true, and row 3 when
 * it is false. Ticking either box saves the value, rebinds every row, disconnects the QR printer
 * and then reconnects it in the background. The reconnect uses the Bluetooth printer address when
 * PrinterConfiguration is true and the stored IP address otherwise.
 */
using Android.Bluetooth;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.Settings.LandingPage;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Adapters
{
    public class SettingsLandingListAdapter : RecyclerView.Adapter
    {
        ClickListener clickListener;

        Context mContext;
      

        private string[] data;

        public SettingsLandingListAdapter(ClickListener clickListener, string[] data, Context context)
        {
            this.clickListener = clickListener;

            this.data = data;

            this.mContext = context;
        }

        public override int ItemCount
        {
            get
            {
                return data.Length;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as MyView;
            item.title.Text = data[position];

            // The check box is hidden first because holders are recycled, and a holder that last
            // showed row 2 or 3 would otherwise keep its box visible.
            item.checkBox.Visibility = ViewStates.Gone;
            if (position == 2)
            {
                item.checkBox.Visibility = ViewStates.Visible;
                item.checkBox.Checked = PrintingConfigUtils.PrinterConfig();
            }
            else if (position == 3)
            {
                item.checkBox.Visibility = ViewStates.Visible;
                item.checkBox.Checked = !PrintingConfigUtils.PrinterConfig();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var itemView = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.list_settings_card, parent, false);


            var title = itemView.FindViewById<TextView>(Resource.Id.title);
            var settingsLayout = itemView.FindViewById<LinearLayout>(Resource.Id.settingsLayout);
            var checkBox = itemView.FindViewById<CheckBox>(Resource.Id.checkBox);
            // The initializer overwrites the constructor's lookups with the same views, so the
            // click handlers attached in the constructor stay on them.
            MyView viewHolder = new MyView(itemView, this) { title = title, settingsLayout = settingsLayout, checkBox = checkBox };

            return viewHolder;


        }
        public class MyView : RecyclerView.ViewHolder
        {
            public SettingsLandingListAdapter adapter;
            /// <summary>
            /// Set only when a reconnect over Bluetooth is attempted.
            /// </summary>
            BluetoothAdapter bluetoothAdapter;
            public View mMainView { get; set; }
            public TextView title { get; set; }

            public LinearLayout settingsLayout { get; set; }
            
            public CheckBox checkBox { get; set; }

            public MyView(View view,SettingsLandingListAdapter adapter) : base(view)
            {
                mMainView = view;
                this.adapter = adapter;
                settingsLayout = view.FindViewById<LinearLayout>(Resource.Id.settingsLayout);
                settingsLayout.Click += SettingsLayout_Click;


                checkBox = view.FindViewById<CheckBox>(Resource.Id.checkBox);
                checkBox.Click += CheckBox_Click;

            }


            private void CheckBox_Click(object sender, System.EventArgs e)
            {
                var checkBox = sender as CheckBox;
              
          
                // For example, ticking row 3 saves false. Unticking row 2 also saves false. The
                // refresh below then rebinds both rows from the stored value, so row 2 shows
                // unchecked and row 3 checked.
                if(Position == 2)
                {
                    PrintingConfigUtils.PersistPrinterConfiguration(checkBox.Checked);
                }
                else if(Position == 3)
                {
                    PrintingConfigUtils.PersistPrinterConfiguration(!checkBox.Checked);
                }
               
                adapter.NotifyDataSetChanged();

                // The printer is disconnected before every reconnect, so the chosen mode starts
                // from a fresh connection.
                QRPrinterHelper.DisconnectQRPrinter();

                if(PrintingConfigUtils.PrinterConfiguration)
                {
                    var printerMac = BluetoothUtils.PrinterMacAddress();
                    // An empty address means none is stored, and then no connection is tried. If
                    // Bluetooth is switched off, nothing connects either.
                    if(printerMac != "")
                    {
                        bluetoothAdapter = BluetoothAdapter.DefaultAdapter;

                        if (bluetoothAdapter.IsEnabled)
                        {
                            // The connect runs on a thread-pool task to keep it off the UI thread.
                            // The task is not awaited, so its failures are not seen here.
                            System.Threading.Tasks.Task connectTask = new System.Threading.Tasks.Task(() =>
                            {
                                QRPrinterHelper.ConnectQRPrinter(printerMac);
                            });
                            connectTask.Start();
                        }

                     
                    }
                }
                else
                {
                    var printerIpAddress = IPAddressUtils.PrinterIpAddress();
                    if (printerIpAddress != "")
                    {
                        SetupWifiPrinter(printerIpAddress);
                    }
                }
                
            }
            /// <summary>
            /// The parameter holds an IP address; empty and null values are
            /// ignored.
            /// </summary>
            private void SetupWifiPrinter(string printerIpAddress)
            {
                if (printerIpAddress != "")
                {
                    if (printerIpAddress != null)
                    {
                        System.Threading.Tasks.Task connectTask = new System.Threading.Tasks.Task(() =>
                        {
                            QRPrinterHelper.ConnectQRPrinter(printerIpAddress);
                        });
                        connectTask.Start();
                    }
                }
            }

            /// <summary>
            /// Passes the holder's current position to the listener the adapter was given.
            /// </summary>
            void SettingsLayout_Click(object sender, System.EventArgs e)
            {
                adapter.clickListener.OnClick(Position);
            }
        }
    }
}
