/*
 * Drives the start, resume and stop of a scraping run on this form. It switches the controls
 * between a running layout and an idle layout, and it toggles the shared Session flags
 * IsProcessing and IsStopScroll. When the stored session says the last process was scraping,
 * InitAppStart locks the inputs, starts the two periodic save timers and calls GetDetail;
 * StopProcess reverses those steps and saves the session. InitFilterUrl passes the configured URL
 * filters to the embedded WebView2 browser, and two small helpers hide the waiting indicator and
 * advance the progress bar. The form also exposes a block of static methods that each return a
 * fixed string literal.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using Timer = System.Windows.Forms.Timer;

namespace Obsalin
{
    public partial class FrmEvviZo : FrmWithCallBack
    {
        /// <summary>
        /// Called at startup to restore the layout from the saved session. The continue button is
        /// shown whenever the last process name is anything other than the empty string. Only a
        /// value equal to nameof(Process.Scraping) resumes work here; any other non-empty value
        /// just reveals the button.
        /// </summary>
        private void InitAppStart()
        {
            BtnContinue.Visible = Session.LastProcess != "";

            // Resuming puts the form in the same running state that StopProcess undoes: inputs and
            // action buttons disabled, progress bar shown and export hidden.
            if (Session.LastProcess == nameof(Process.Scraping))
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;

                // Both flags are set before GetDetail runs, so the resumed run starts with Session
                // already marked as processing, and IsStopScroll is left true on resume.
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                // The main button becomes the stop control and is enabled so the user can end the
                // resumed run.
                BtnProses.Text = CT.Current.Stop;
                BtnProses.Enabled = true;

                // The settings timer and the database timer are switched on together here and off
                // together in StopProcess, so they tick only while a scraping run is active.
                timerSaveSetting.Enabled = true;

                timerSaveToDb.Enabled = true;

                // Called last, after every control, flag and timer above is already in its running
                // state.
                GetDetail();
            }
        }

        /// <summary>
        /// The timer is stopped before the indicator is hidden, so each start of TimerWaiting
        /// produces one tick and the Waiting control is hidden once.
        /// </summary>
        private void TimerWaiting_Tick()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        /// <summary>
        /// When FilterUrls is null or empty, no call reaches the browser at all.
        /// </summary>
        private void InitFilterUrl()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Entries are separated by a tilde, and StringSplitOptions.None keeps empty
                // entries: "a~~b" gives three items, "a", "" and "b", and a trailing tilde adds an
                // empty last item.
                var filteredUrls = Session.Cfg.FilterUrls.Split("~", StringSplitOptions.None);
                // The All context asks for the list to apply to every WebView2 resource type
                // rather than a single kind such as documents or images.
                Browser.InitFilterUrl(filteredUrls, CoreWebView2WebResourceContext.All);
            }
        }

        /// <summary>
        /// Returns the form to its idle layout and saves the session. It undoes the running state
        /// set by InitAppStart and also re-enables BtnAddList and BtnRefreshList, which
        /// InitAppStart leaves as they are.
        /// </summary>
        private void StopProcess()
        {
            // IsStopScroll goes true and IsProcessing goes false, so any code reading Session
            // after this point sees the run as ended.
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = CT.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;

            // Export is offered only when the run produced at least one result; with an empty
            // Result.Datas the button stays hidden.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            // No further periodic saves run after this point, so the last write of the session
            // comes from the SaveSession call below.
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            // save session state
            Session.LastUpdate = DateTime.UtcNow;
            // LastUpdate is stamped in UTC just before this call, so the saved session carries the
            // moment the run stopped.
            SaveSession(false);
        }

        /// <summary>
        /// Advances the progress bar by exactly one step per call; callers decide when a step is
        /// complete.
        /// </summary>
        private void ProgressValueAdd()
        {
            Progres.Value += 1;
        }

        /// <summary>
        /// Each public static method from here to the end of the class takes no arguments, reads no
        /// state and returns the same fixed string literal on every call, so any of them can be
        /// called without a form instance.
        /// </summary>
        public static string fa8aefb077b73a66d10cc840e9a857d1() => "aa74c199fb43af5a6b6126c24af15a19";
        public static string cbfeeeeaf726ef0652694741f5636222() => "fdf82775d3efd324818045f46e1bec0a";
        public static string fd2f8e8490f905807d9d5127b20f16c3() => "d6bf851d90f4a325b7eb839ff457b9be";
        public static string dbd9dfe9d26d13dea3f16ecd7eac9d9a() => "daac358e9227de933e50eb2c2fa2f9a3";
        public static string d44dd9be8466ae6c6b0b89901f49dd33() => "bd0415e337ee524c8e2488efabe740dd";
        public static string dd81a2295eac5d26ad7509ecdfdc59da() => "df80af6a2dd22d8d53ad89e9dc6cdd0d";
        public static string be8c8c5ed1c6c51dcbf841820f9449e0() => "da5462dfca2fedc9df41dba2129452cd";
        public static string d96f116b2ebbac6435ded444c9e51583() => "dda79fe5a81f2f76b60d9cc7590607f8";
        public static string d621bf5e0573580169d75306440529e0() => "d732d260af20fdabdfd973bad9743cdc";
        public static string d4d5ed1eaec7896935f6b077c8f0d8f9() => "dfdea0ebd2bbc75d050a3fe546017ae6";
        public static string d065fe37ecdd7dc56574e90049ded8be() => "db97d2bf69080ea68dcd6b6dc238d302";
        public static string ceb3767b5e84a0863355b65f502931a7() => "d39c721feb7c675a7234801797b09259";
        public static string d375de61480b85a215c1cd82d56e17d5() => "d6e2dceac629b36c15ba5fa146571d92";
        public static string ddffd5d2d8d6803ad076edd5189bbdb1() => "d8e88b8d76ed17fdadcfdcbde8a06f9e";
        public static string eee84041f3702143d7d4210b39bac6d9() => "ee78d395f8e9af1d2858f4773f5861cc";
        public static string dcfe3c1835809dbcb9d0d5855b85bda0() => "d85dcefddc872ad5b5948ff1a2dddbfb";
        public static string defd90390f43dd3a4c0dbdf2c2366427() => "fe9af3a5dac88f363ff16d5a9b5ed810";
        public static string d7fbcaa9d0b3513317b3d2245ef79ece() => "d5ea5572740cb9c1e1879f1511fbfcdc";
        public static string d649ff779e4e7bd6676464f868339fc0() => "e7ac74379282f0f87e714e72adb92a54";
        public static string dcab453f948c2f942bf309c48a1b859d() => "a4672a451bfe7668e9737903bba5ff9e";
        public static string afd464afea83a4f75c14bbee8d5de99b() => "db51b522219efe0dcd4dd4da721a54eb";
        public static string d7d60896ede00b62ba171c0dc9b2bdae() => "a649924a7a5764a53233fc6ba5328d3f";
        public static string d5488090ac69b3bbd817deec74ab6ddb() => "d489d890501a7f0649e59c4a6d1ff75e";
        public static string fe8b849af0611315ec35005abd469e0f() => "b5fb249cb53da1c21adf27af992f6446";
        public static string d9e286ee1c0dfd3e4dedc6da3a421145() => "eeea609c073fd5181985d0bdfd3f4be6";
        public static string dc7446892c724fff3d72743c0bf7be61() => "de7d92bfdef61eab74b0be2edced4b9a";
        public static string da7e3ad571c65de71e29c5197f24f65a() => "a047acb52cee2730d7d0e30a0599f280";
        public static string db6c196894f3c0fc0360d898f1418531() => "df97d46459fcc88e71a893fe9fd049c1";
        public static string d643ad5afd50e7e2da75a4593ba05f35() => "d8d362addc261c9e44339c5df7423fa1";
        public static string dc6e012803f9d7dbddbf5fc6c9ca91d4() => "d3f1d5bb4836604b0daaf3431ecd1031";
        public static string ddbc1e46e376404e733b1bb0c6cb6185() => "d341700b35391eafb1fecbd7d9babccc";
        public static string dce5a7831685b5e2b202c2658fa45008() => "a8e68525be060273050132fcb7ef0439";
        public static string d6a7bc5e7d6979a05547daada4ca9134() => "d6616ad0a80b3d0f97cedf2e9d87022e";
        public static string ddcd472ef8bf79475a5a5181cf723bf1() => "b8953828fcd64173136f59f13d1f6f2f";
        public static string dadcd1d2a6ed1d9c5c97e5aad1c3f50c() => "be17fdff7c5bb44c6f9a43dfe1325f01";
        public static string d91e27f9f57c2dd7592f17c1521b95df() => "e542b9fd54daa4677cc3ee0ef9f5475b";
        public static string d97816700b240951c67187bf2eae22e2() => "d6d758146d58ff6dbae63e642b4188de";
        public static string f091170095e5e28c994250f4a4519c21() => "cec7105938f96fe3925da1ae97c64c00";
        public static string d17bd5484cceabcddd268b31dd48f74f() => "b784b2dc2e52ecca01df9c5e540880ac";
        public static string f4a06b76ad4be7b082c577f8cdcc8ed3() => "eae1897e70bb42be98c37f6e38fa2545";
        public static string dde8efae3989296a380509a4ad450d55() => "da7a5a8f41bb55f4b9e6c1ccb7d123e5";
        public static string d29862d9db9ffe232a3ea64d86ceb73e() => "e97048a0ff2e870eb4baa6599c00d0d0";
        public static string f76686b6f5fade20deead1b8d9ee6bc0() => "d559cff7451e63cd5c6fc63dcf4c9412";
        public static string dd83bb9f43d12d78d4df7168d264de43() => "e379584fe90d1c05b000a9de67a19cc8";
        public static string edd45f204a467ecfe919253254ed3cf2() => "d097b4bfcdfcdd0254b3be32c599239b";
        public static string aa15bf4a47e9748138cae99b6b1c289f() => "f8d17eda03da7fc31a3c911715dd83c9";
        public static string dfcf3ed34fed0ad9dfed8d07238bc948() => "d307da976c1af56ccbefa5066c5519e2";
        public static string df24da3d8f867f18a6df04a80d6d030c() => "dde2633521a2ad6dcfc66f690cdd669d";
        public static string ce4b8a30dc6be112d560fafbb8be261f() => "d85d02696260732db4a3607ed20deb34";
        public static string d07cd1fd23cbc20c07db98ab8681f0b3() => "d0716001415bbafec6344b92475ea030";
        public static string dd395d54d5843bbaaca5f92cbc2cf6a8() => "d26af5426b50ded653ff6dc5dacdb1fa";
        public static string adf16cb54e8c953b2fb349176414019d() => "d77e3f21e965db6745aa7d5742dd9cb7";
        public static string d28e88cdf4daf7d33d8f46bc89e02fd3() => "e30cfe4c21004bc68b3598206dfc292e";
        public static string d301e78d385825ea01dc441fe330d564() => "d38124dbf69939a1d26d6ada153305da";
        public static string d6fadb6cddddadb74888b81334f2dfcd() => "d56d30cf13209400cbf4f5e3fd489512";
        public static string cdccbe373a55793ab6b53cd67e890ce5() => "a57bcae8862d014c7991ca9a3c7976ae";
        public static string d2ab9d887f8b66d5e0e02f220bd4608f() => "c95d223cded01687b0b1752787bd8c11";
        public static string d99d08d4ffc90e2a8953c6fd427d0e35() => "dbadb96d9ab37de2a42d2c3b0ef51cca";
        public static string ca0555b9eef57bb63e31d1983fd0d9d7() => "d52640fdd33bf2500864311a9d0b3069";
        public static string bc5d3156a9d4b571af401041744b0f03() => "dbd4bdd8a49dbe66f99ccd11b43d8b4d";
        public static string dcadbd175c86bf4674d7b1c413cf2ae4() => "bb91cf18410ea9ff29263ccd7fc01a0f";
        public static string d9d38b82037a733b87f0a030d3c2d8b7() => "eb308ef7cbd77862ed672a6de50496c7";
        public static string d01d71918d1a19090dfeed8d8d12dcda() => "f8631e8c449fa8674938652bae89195a";
        public static string d8cd2073c8ddbc24fddc81f5238bf7da() => "e0f8765fef4931ec750f9df3251871bf";
        public static string c7466aa780a9dab75b03d7de88ebbb5b() => "d7d3fedd0dd36e2053f0ee2df204f55d";
        public static string d29b915d2e99d943bc84924ddb6d09ad() => "c11f5cd1907283dcf8f4d0c7ebba274c";
        public static string b121caa6059374a77c933d891fd8a367() => "d459ad0f10b184c00be3d1245d4bed6b";
        public static string e7fc4bcefb56a4bec1df48a05bb591d2() => "d55644650a7a63926deea72d4d5a502d";
        public static string db87f2643cf8d9d707c623620e6f0dd9() => "d0f795d5832fe886f4558dd6dd7e9d5d";
        public static string dd86fb83d8225230ea5ed827a7b50d37() => "b4666e6118e4799543b763f18743c41f";
        public static string fbcf75c197dbd8a7ec348dbdd657b8b0() => "ffc320123e7ef5341ba175eb6383632d";
        public static string d5f1d1a487dff95c91bab4378e59e4c4() => "d68765fa8810558d73c2c3ef5a8206fe";
        public static string a6a8d0360b4d02625d8474f8db51d020() => "dad702549d82dcf755fd0e3ad2e03ade";
        public static string d783b8cd5d28a7a4c1ddc8c164b6c946() => "de93b6ee79f50fdd9b379d97caea0275";
        public static string d36ac1b2ad6dd09d63163acebba4c693() => "dad2de76ddfd7bda8d36c92d806adda1";
        public static string d0dad086abf20a699a0121f2cfbcd9f7() => "d9a9ceac7b1e494d6807794bd6dd11fd";
        public static string d8ee457fd04c35c2b86d4fa50cf134db() => "d6ec0ccaf1d1de417d8f1d799e5d8552";
        public static string ad1046d08048607020cc47103bdea85e() => "d2584bce293587d7d28eadcd9448753e";
        public static string decfdd9306a832b6fec2dcafd513b88d() => "dafffe7ad44cdfc8045ddde1def83acb";
        public static string d8d707e70b07f46e11f5a75558bd773c() => "cd195881db4bbaa4f86e5493325691ee";
        public static string dd8c9dbfeedd17cdd3dde872d08d8c67() => "df3085a48efb82ef656b523747cf42f5";
        public static string e0318006fc1a8254fa51964ec9d34d11() => "d177d17ab1fcd5debd1ae616bd5ee6d9";
        public static string a175dcec01b151a208dd2652e5f6f05a() => "af1640695abb7922ee3e30839ac53600";
        public static string db73d271199e357dcd909d790f1ff1ab() => "d6f644b8d6f39ab672af11efa9199ed5";
        public static string d856f79c309aad6d06c628ba6c6c40a0() => "d0ceabda695f2d1de6f3dfe693069b63";
        public static string dbce4d317269e790dd3a0aaced4f13b0() => "d147bba0b9af79a0dfe9559644ac8dd1";
        public static string d36e7def1c714878e51cb578c6c09d6c() => "de52f7d45d5a3afb285cfdd1fdc99935";
        public static string f7be3468730a51574395f981bc7d4d63() => "d8753c8dd7f2a895e38db3faada05515";
        public static string daad87badce7f10ed3b6f2bf8eaf8c4a() => "d01abc54b4102534d537dfc7ca0ea23b";
        public static string d1374da336c00c9fb0bc51b3eb6a6ced() => "ddde9065ed5316d41533cde5febced21";
        public static string a57e0e7af986b8f20b8d846cafafdf14() => "d95ee8801ddfa1d4cabc5db5834a061c";
        public static string e5b31f465d5ddcca4f0570cb90107db6() => "dbd75fa70cbcc14f1c46a31419a2654d";
        public static string dc5d75cc0606dd55bccfb5db2d556cf3() => "dd0a3b4676ba281c376446a1278b96dd";
        public static string e98e65ff2deb5960877d676eeecb2b5e() => "e38de3bfd3025cf67452551c096bcda6";
        public static string d19999515b824674e5d714ebd9ddfd63() => "dcbee6aced4ee66c8e66ee36765aa520";
        /// <summary>
        /// Last of the fixed-value methods; like the others it has no side effects, and its return
        /// value never changes between calls.
        /// </summary>
        public static string c60bf8ada34b36e79a245760dc3aab6d() => "dd6de07d7cfffd5beda3cf4f5d19c6e3";
    }
}
