/*
 * Runs a per-account scraping session in a WinForms form with an embedded browser: it loads the
 * session from a JSON file on load, visits each saved target page, reads company fields into a
 * Lead, normalizes its phone numbers and adds new leads to the result grid. The shared Session
 * object carries targets, results, logs, settings and the IsProcessing flag, which the Start and
 * Stop buttons set and the scrape loop checks between awaits. A timer and a save after every new
 * lead write the session back to disk. The form's Load handler must run before Start, because it
 * is what creates Session.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Mapster;
using Timer = System.Timers.Timer;

namespace Obsalin
{
    public partial class FrmCynoBex : FrmWithCallBack
    {
        /// <summary>
        /// Null until the Load handler runs; every handler below reads it without a check.
        /// </summary>
        public AppSession Session { get; private set; }
        BrowserDriver Driver;

        public FrmCynoBex()
        {
            InitializeComponent();
            ToolName = "CynoBex";
            // Built after InitializeComponent, because only then does the Browser control exist.
            Driver = new BrowserDriver(Browser);
        }

        /// <summary>
        /// One file per account in a Sessions folder under the program's base directory.
        /// </summary>
        string SessionPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", Account + ".json");

        private void FrmCynoBex_Load(object sender, EventArgs e)
        {
            // Resumes a saved session when its file exists and otherwise starts an empty one with
            // default settings.
            Session = File.Exists(SessionPath)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionPath))
                : new AppSession(Account, ToolName, new AppSettings());

            // Saved results are put back into the grid, because SaveSession takes results from the
            // grid, so skipping this would drop them at the next save.
            foreach (Lead lead in Session.Results)
                Result.AddData(lead);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The flag is set before scrape starts, since the loop returns as soon as it finds it
            // false.
            Session.IsProcessing = true;
            timerSaveSetting.Enabled = true;
            // scrape is async void, so this call returns at its first await; its errors are
            // handled inside it.
            scrape();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only clears the flag, so the loop stops at its next check, after any navigation in
            // progress or the current wait has finished.
            StopScrape();
        }

        private void timerSaveSetting_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Once processing has ended, the timer turns itself off but still saves once more, so
            // the final state reaches the file.
            timerSaveSetting.Enabled = Session.IsProcessing;
            SaveSession(false);
        }

        void StopScrape()
        {
            Session.IsProcessing = false;
        }

        /// <summary>
        /// Keeps the log in the session; with show, it also heads the log list.
        /// </summary>
        public void AddLog(string message, string type, bool show)
        {
            // Every log is kept in the session. Shown ones go to the top of the list, so the
            // newest is first, for example "14:05:09 message".
            Log log = new Log { Time = DateTime.Now, Type = type, Message = message };
            Session.Logs.Add(log);
            if (show)
                lstLog.Items.Insert(0, log.Time.ToString("HH:mm:ss") + " " + message);
        }

        /// <summary>
        /// Writes the session with its results and logs to Sessions/Account.json beside the program; with
        /// showMessage, it then tells where.
        /// </summary>
        public void SaveSession(bool showMessage)
        {
            // Passes the grid's results and the logs into the session first, so the file matches
            // what the grid shows.
            Session.SetData(Result.Datas, Session.Logs);
            // Creates the Sessions folder on first save; when it already exists, nothing changes.
            Directory.CreateDirectory(Path.GetDirectoryName(SessionPath));
            // Overwrites the whole file on each call.
            File.WriteAllText(SessionPath, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showMessage)
                ShowSuccessDialog(SessionPath, false);
        }

        void ShowWaiting(int seconds)
        {
            labWaiting.Text = seconds + " s";
        }

        /// <summary>
        /// LastProcess records the step reached and is put into the error log, so a failure can be
        /// traced to its step. url keeps the last visited page so that page can be shown again at
        /// the end.
        /// </summary>
        async void scrape()
        {
            string url;
            int LastProcess = 0;
            Session.LastProcess = "";
            url = "";

            try
            {
                LastProcess = 1;
                int i = 0;
                int total = Session.Targets.Count;
                // The progress bar is set up through Invoke, with one step per target.
                this.Invoke(new Action(() =>
                {
                    this.Progres.Value = 0;
                    this.Progres.Maximum = total;
                }));

                LastProcess = 2;
                // Iterates a copy, because matching entries are removed from Session.Targets
                // inside the loop, and a List changed during foreach throws.
                List<LeadTarget> copyTargets = Session.Targets.ToList();

                foreach (LeadTarget lt in copyTargets)
                {
                    // Stop check before each target.
                    if (!Session.IsProcessing)
                        return;

                    LastProcess = 3;
                    // Mapster builds a new Lead from the target's matching properties.
                    Lead lead = lt.Adapt<Lead>();
                    i++;

                    url = lead.Url;
                    AddLog(string.Format("", Sunny.UI.BaseConfig<UiTexts>.Current.GetDetail, i, total, lead.Name), "⤹⤞⤖⤟", true);
                    // Waits for the page with a 30000 ms limit, then gives it a further half
                    // second.
                    await Browser.NavigateAndWaitAsync(lead.Url, 30000);
                    await Task.Delay(500);

                    // Checks the flag again, since navigation can take long.
                    if (!Session.IsProcessing)
                        return;

                    lead.Name = "";
                    LastProcess = 4;

                    // When this first lookup finds an element, the page counts as having no detail
                    // data: the target is dropped, no lead is recorded and the loop goes straight
                    // to the wait.
                    WebView2.DevTools.Dom.HtmlElement element = await Driver.FindElementSafe("", true);
                    if (element != null)
                    {
                        AddLog(string.Format("", LastProcess, lead.Url, Sunny.UI.BaseConfig<UiTexts>.Current.DetailDataNotFound), "", true);
                        Session.Targets.RemoveAll(x => x.Url == lead.Url);
                    }
                    else
                    {
                        LastProcess = 5;
                        element = await Driver.FindElementSafe(".ent_company.leadPageCompanyLink.ent_company_again", true);
                        if (element != null)
                        {
                            // Reads the link's href through a page script and keeps only the part
                            // after a marker.
                            lead.ExtId = await element.EvaluateFunctionAsync<string>("function(element) { return element.href; }", element);
                            lead.ExtId = lead.ExtId.GetAfter("↩↵↸⇁");
                        }

                        LastProcess = 6;
                        element = await Driver.FindElementSafe("⍟⍟⌃⌀⌑⌞⌫⌓⌟⌞⌄⌑⌙⌞⌃⍘⌰⌙⌔⍜⍗⌯⌶⌙⌂⌝⌑⌯⌼⌲⌼⍗⍙⌭", true);
                        if (element != null)
                        {
                            lead.Name = await element.EvaluateFunctionAsync<string>("function(element) { return element.innerText; }", element);
                        }

                        LastProcess = 7;
                        // The text of the location element is stored in Phone, with newlines and
                        // several other substrings removed.
                        element = await Driver.FindElementSafe(".ent_location", true);
                        if (element != null)
                        {
                            lead.Phone = await element.EvaluateFunctionAsync<string>("function(element) { return element.innerText; }", element);
                            lead.Phone = lead.Phone.ReplaceByEmpty(new string[] { "\n", "\uEABF", "왈", "ቧቿቴቻ" });
                        }

                        LastProcess = 8;
                        // City comes from the map link when present; otherwise a fallback
                        // element's script result may be split into postal code and city.
                        element = await Driver.FindElementSafe(".supplier_geo_link.minemap", true);
                        if (element != null)
                        {
                            lead.City = await element.EvaluateFunctionAsync<string>("function(element) { return element.innerText; }", element);
                        }
                        else
                        {
                            LastProcess = 9;
                            element = await Driver.FindElementSafe("", true);
                            if (element != null)
                            {
                                lead.City = await element.EvaluateFunctionAsync<string>("", element);

                                // When the marker is present, the postal code is the number before
                                // one marker and the city is the text after another, with its
                                // leading spaces removed.
                                if (lead.City.Contains("猩猥"))
                                {
                                    lead.Postal = lead.City.GetBefore("釩").ExtractNumber();
                                    lead.City = lead.City.GetAfter("\uF58F").TrimStart();
                                }
                            }
                        }

                        LastProcess = 10;
                        // Email keeps only the text after the colon.
                        element = await Driver.FindElementSafe(".verifiedSupplierDetailList.email.linha", true);
                        if (element != null)
                        {
                            lead.Email = await element.EvaluateFunctionAsync<string>("function(element) { return element.innerText; }", element);
                            lead.Email = lead.Email.GetAfter(":");
                        }

                        LastProcess = 11;
                        element = await Driver.FindElementSafe(".verifiedSupplierDetailList.website.linha", true);
                        if (element != null)
                        {
                            lead.Website = await element.GetAttributeAsync("Ϗϕςρ");
                        }

                        LastProcess = 15;
                        lead.Country = "";
                        // Each lead records the run's search keyword and category.
                        lead.Search = Session.SearchKeyword;
                        lead.Category = Session.Category;

                        LastProcess = 16;
                        string phoneFormat = Session.Cfg.PhoneFormat;
                        // The prefix is the part of the configured phone format between two
                        // markers; the same prefix serves both phone fields below.
                        string phonePrefix = StringHelper.GetBetween(phoneFormat, "쥖", "鹿");

                        LastProcess = 17;
                        // A phone that does not match the prefix pattern has a cleanup pattern
                        // removed, sized from the prefix length, and the prefix put in front.
                        // Listed substrings are then stripped and the prefix pattern replaced.
                        if (!string.IsNullOrEmpty(lead.Phone))
                        {
                            if (!Regex.IsMatch(lead.Phone, "(\u202f\u200f|[^\\+]+)(\\+?)" + phonePrefix + "됁됣" + phonePrefix))
                            {
                                string cleanPattern = "圬坛圬圔國" + phonePrefix.Replace("攰", "").Length + "煦";
                                string cleanedPhone = Regex.Replace(lead.Phone, cleanPattern, "");
                                lead.Phone = phonePrefix + cleanedPhone;
                            }
                            lead.Phone = lead.Phone.ReplaceByEmpty(new string[] { "暇", "䲠", "篷", "≡", "\uD9ED", "뉐" });
                            string prefixPattern = "캀" + phonePrefix;
                            lead.Phone = Regex.Replace(lead.Phone, prefixPattern, "探");
                        }

                        LastProcess = 18;
                        // Phone2 is never read from the page here, so it holds whatever the
                        // mapping from the target gave; it is normalized the same way as Phone,
                        // using its own patterns.
                        if (!string.IsNullOrEmpty(lead.Phone2))
                        {
                            if (!Regex.IsMatch(lead.Phone2, "␝⑳\u243F␟⑨" + phonePrefix + "〉〫" + phonePrefix))
                            {
                                string cleanPattern2 = "諄誳諄諼諣" + phonePrefix.Replace("᱁", "").Length + "柭";
                                string cleanedPhone2 = Regex.Replace(lead.Phone2, cleanPattern2, "");
                                lead.Phone2 = phonePrefix + cleanedPhone2;
                            }
                            lead.Phone2 = lead.Phone2.ReplaceByEmpty(new string[] { "\u16FF", "\uF6E4", "扌", "괥", "\uD9AA", "ꈯ" });
                            string prefixPattern2 = "뀁" + phonePrefix;
                            lead.Phone2 = Regex.Replace(lead.Phone2, prefixPattern2, "⦔");
                        }

                        LastProcess = 21;
                        // Final formatting follows the configured phone format and initial-digit
                        // filter.
                        if (!string.IsNullOrEmpty(lead.Phone))
                            lead.Phone = StringHelper.FormatPhone(lead.Phone, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);

                        if (!string.IsNullOrEmpty(lead.Phone2))
                            lead.Phone2 = StringHelper.FormatPhone(lead.Phone2, Session.Cfg.PhoneFormat, Session.Cfg.FilterPhoneInitial);

                        // Removes a repeated second phone and moves the second phone up when the
                        // first is empty. For example, Phone "" and Phone2 "123" become Phone
                        // "123" and Phone2 null; two null phones leave Phone2 null.
                        if (lead.Phone == lead.Phone2)
                            lead.Phone2 = null;

                        if (string.IsNullOrEmpty(lead.Phone))
                        {
                            lead.Phone = lead.Phone2;
                            lead.Phone2 = null;
                        }

                        LastProcess = 30;

                        // Duplicates are found by Url among the leads already in the grid.
                        Lead existing = Result.Datas.Where(x => x.Url == lead.Url).FirstOrDefault();

                        if (existing != null)
                        {
                            AddLog(string.Format("≳≑≀≰≑≀≕≝≘∔≇≀≑≄∔≏∄≉∔∎∔≏∅≉∔∙∔≏∆≉", LastProcess, lead.Url, Sunny.UI.BaseConfig<UiTexts>.Current.DuplicateData), "", true);
                            // The target is removed in both branches, so a resumed run does not
                            // visit it again.
                            Session.Targets.RemoveAll(x => x.Url == lead.Url);
                        }
                        else
                        {
                            LastProcess = 26;
                            //Xóa trong mục tiêu cào
                            Session.Targets.RemoveAll(x => x.Url == lead.Url);
                            // Saving after each new lead means an interruption loses at most the
                            // lead being read.
                            Result.AddData(lead);
                            Session.LastUpdate = DateTime.Now;
                            SaveSession(false);

                            ((dynamic)FrmMenu).labProgress(Account, Result.Datas.Count.ToString());

                            LastProcess = 27;
                            // The bar only advances for new leads, so missing or duplicate pages
                            // keep it below its maximum.
                            this.Invoke(new Action(() =>
                            {
                                this.Progres.Value += 1;
                            }));

                            LastProcess = 28;
                            // In debug mode, the full lead is logged as JSON.
                            if (Session.IsDebug)
                            {
                                AddLog(Newtonsoft.Json.JsonConvert.SerializeObject(lead), "啐啷啿啶", true);
                            }

                            if (!Session.IsProcessing)
                                return;
                        }
                    }

                    LastProcess = 22;

                    // The pause is a random number of seconds between the configured minimum and
                    // maximum; for example, 5 becomes a 5000 ms delay. It also runs after skipped
                    // targets, because it sits outside the if/else.
                    int interval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);

                    //Tạm nghỉ
                    ShowWaiting(interval);
                    await Task.Delay(interval * 1000);
                }

                LastProcess = 23;
                // Reached only when every target has been handled without a stop; it ends
                // processing, stops the timer and saves.
                StopScrape();
                timerSaveSetting.Enabled = false;
                Session.LastProcess = "";

                Session.LastUpdate = DateTime.Now;
                SaveSession(false);

                LastProcess = 24;
                int waitTime = 10000;
                int waitCount = 0;

                // Polls up to 10000 / 100 = 100 times at 100 ms each, about 10 s, until no result
                // has Progres below 2.
                while (waitCount < waitTime / 100)
                {
                    if (Result.Datas.Where(x => x.Progres < 2).Count() == 0)
                        break;
                    else
                        await Task.Delay(100);

                    waitCount += 1;
                }

                LastProcess = 25;
                // Shows the last visited page again.
                Browser.WebView.CoreWebView2.Navigate(url);

                // Inserts the tool name into the completion text, which is both logged and shown
                // in a dialog.
                string completedMessage = Sunny.UI.BaseConfig<UiTexts>.Current.Completed.Replace("", this.ToolName);
                AddLog(completedMessage, "ᣚ\u18FDᣵ\u18FC", true);
                ShowSuccessDialog(completedMessage, true);
            }
            catch (Exception ex)
            {
                // Logs the step code with the error message. Clearing the flag lets the timer
                // switch itself off at its next tick.
                AddLog("\uE840" + LastProcess + "-" + ex.Message, "\uE8E4\uE8D3\uE8D3\uE8CE\uE8D3", true);
                StopScrape();
            }
        }
    }
}
