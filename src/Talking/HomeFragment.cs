/*
 * Runs a two-sided spoken conversation translator in which each side has a language spinner and a
 * mic button. A mic press starts speech recognition with request code 90 (left) or 30 (right).
 * OnActivityResult hands the result to a pool thread, where ResultadoTextoRecebido posts the
 * recognized text and RealizarTraducao translates it into the other side's language, posts it and
 * speaks it. When that utterance finishes, the progress listener calls AbreNovoSpeech, which opens
 * recognition for the side whose language was just spoken, so turns alternate automatically.
 * LANGUAGE_ESQ, LANGUAGE_DIR, isRecording and contadorIteracoes are shared between the UI thread
 * and pool threads.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Speech;
using Android.Speech.Tts;
using Android.Content;
using Android.Content.PM;
using Java.Util;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using Android.App;
using System.Threading;
using System.Net;
using Android.Text;
using Java.Lang;
using Util;
using Android.Locations;
using System.Linq;
using Android.Gms.Ads;
using NavigationDrawer;

namespace Talking
{
    public class HomeFragment : Fragment, TextToSpeech.IOnInitListener
    {
        public AdView mAdView;
        public InterstitialAd mInterstitialAd;
        /// <summary>
        /// Set to true by AdListener.OnAdClosed once an interstitial is closed.
        /// </summary>
        public bool addViewCanceled;
        private TextToSpeech textToSpeech;
        /// <summary>
        /// Language tags of the left and right sides. They start as pt-BR and en-US and are
        /// replaced by the spinner handlers with Idioma.SiglaIdioma; only the part before '-' is
        /// sent to the translator.
        /// </summary>
        private string LANGUAGE_ESQ = "pt-BR";
        private string LANGUAGE_DIR = "en-US";
        /// <summary>
        /// These request codes tell ResultadoTextoRecebido which side spoke, so the two values must
        /// differ.
        /// </summary>
        private readonly int VOICE_REQUEST_CODE_ESQ = 90;
        private readonly int VOICE_REQUEST_CODE_DIR = 30;
        /// <summary>
        /// Language the TTS engine is set to. OnInit applies it once the engine is ready, and
        /// FalarEsquerdo/FalarDireito overwrite it before each speech.
        /// </summary>
        private string idiomaTTS = "pt-BR";
        /// <summary>
        /// True from the moment a recognition request is queued until OnActivityResult runs; it
        /// stops a second launch while the recognizer is open.
        /// </summary>
        private bool isRecording;
        /// <summary>
        /// Side markers passed to the utterance listener and stored in messages. MensagemAdapter
        /// right-aligns only "R", so "L" and the "E" used for left messages both render on the
        /// left.
        /// </summary>
        private readonly string LADO_DIREITO = "R";
        private readonly string LADO_ESQUERDO = "L";
        public ImageButton btnVozEsq;
        public ImageButton btnVozDir;
        public Spinner spinnerEsq;
        public Spinner spinnerDir;
        private ListView msgListView;
        MensagemAdapter mensagemAdapter;
        IdiomaAdapter idiomaAdapter;
        List<Mensagem> listaMensagens;
        public LinearLayout linearInferior;
        public LinearLayout linearAdblock;
        private ProgressDialog progressDialog;
        /// <summary>
        /// Counts messages added by LancaMensagem. A full exchange adds two (original plus
        /// translation), so the threshold of 10 in VerificaExibirPropaganda is reached after five
        /// successful turns.
        /// </summary>
        private int contadorIteracoes = 0;
        private Google tradutor = new Google();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.home, container, false);

            mAdView = v.FindViewById<AdView>(Resource.Id.adView);
            var adRequest = new AdRequest.Builder().Build();
            mAdView.LoadAd(adRequest);

            // Only the banner is requested here. The interstitial is created and given its ad unit
            // and listener, but ads are loaded into it only by RequestNewInterstitial.
            mInterstitialAd = new InterstitialAd(Application.Context);

            mInterstitialAd.AdUnitId = GetString(Resource.String.banner_home_footer);

            mInterstitialAd.AdListener = new AdListener(this);

            msgListView = v.FindViewById<ListView>(Resource.Id.msgListView);
            // Keeps the newest message in view by stacking items from the bottom and scrolling on
            // every change.
            msgListView.TranscriptMode = TranscriptMode.AlwaysScroll;
            msgListView.StackFromBottom = true;

            listaMensagens = new List<Mensagem>();

            // The adapter wraps listaMensagens itself, so list positions match adapter positions;
            // MsgListView_ItemLongClick relies on this.
            mensagemAdapter = new MensagemAdapter(base.Activity, listaMensagens);
            linearInferior = v.FindViewById<LinearLayout>(Resource.Id.linearInferior);
            linearAdblock = v.FindViewById<LinearLayout>(Resource.Id.linearAdBlock);

            msgListView.Adapter = mensagemAdapter;

            msgListView.ItemLongClick += MsgListView_ItemLongClick;

            btnVozEsq = v.FindViewById<ImageButton>(Resource.Id.btnVoz1);
            btnVozDir = v.FindViewById<ImageButton>(Resource.Id.btnVoz2);

            Idioma idiomas = new Idioma(base.Activity);

            spinnerEsq = v.FindViewById<Spinner>(Resource.Id.spinner1);
            spinnerEsq.Adapter = new IdiomaAdapter(base.Activity, idiomas.ListaIdiomas, "Esq");
            // Initial selections are positions 38 and 13 of ListaIdiomas. LANGUAGE_ESQ and
            // LANGUAGE_DIR keep their field defaults until an ItemSelected event replaces them.
            spinnerEsq.SetSelection(38);
            spinnerEsq.ItemSelected += SpinnerEsq_ItemSelected;

            spinnerDir = v.FindViewById<Spinner>(Resource.Id.spinner2);
            spinnerDir.Adapter = new IdiomaAdapter(base.Activity, idiomas.ListaIdiomas, "Dir");
            spinnerDir.SetSelection(13);
            spinnerDir.ItemSelected += SpinnerDir_ItemSelected;

            // TemasFragment stores the theme index as a string. An absent or empty value falls
            // back to theme 0, and a non-numeric one would make Convert.ToInt32 throw.
            string tema = Utils.ObterSharedPreference(Resources.GetString(Resource.String.preferenciasApp), Resources.GetString(Resource.String.chaveTemaApp));

            if (!string.IsNullOrEmpty(tema))
            {
                MainActivity.MudaCorTema(Convert.ToInt32(tema));
            }
            else
            {
                MainActivity.MudaCorTema(0);
            }


            // Without a microphone only an alert is shown: textToSpeech is not created and neither
            // mic button gets a click handler.
            if (!Activity.PackageManager.HasSystemFeature(PackageManager.FeatureMicrophone))
            {
                Utils.ExibirAlerta(Resources.GetString(Resource.String.semmic), Resources.GetString(Resource.String.mensemmic), base.Activity);
            }
            else
            {
                // This fragment is the init listener, so OnInit sets the engine language once the
                // engine is ready.
                textToSpeech = new TextToSpeech(base.Activity, this, "com.google.android.tts");

                btnVozEsq.Click += (e, f) =>
                {
                    ExecutarSpeechToTextEsquerdo();
                };

                btnVozDir.Click += (e, f) =>
                {
                    ExecutarSpeechToTextDireito();
                };
            }

            return v;
        }

        /// <summary>
        /// Starts recognition for the left side. If both sides have identical language tags, it
        /// shows an alert instead. Otherwise it needs internet access and no recognition already
        /// open, and it sets isRecording before queuing so a quick second press is ignored.
        /// AbreNovoSpeech also calls it, from a background thread.
        /// </summary>
        private void ExecutarSpeechToTextEsquerdo()
        {
            if (!LANGUAGE_ESQ.Equals(LANGUAGE_DIR))
            {
                if (ChecaInternet() && !isRecording)
                {
                    isRecording = true;
                    ThreadPool.QueueUserWorkItem(o => CallSpeech(LANGUAGE_ESQ, VOICE_REQUEST_CODE_ESQ));
                }
            }
            else
            {
                Utils.ExibirAlerta(Resources.GetString(Resource.String.idiomasIguais), Resources.GetString(Resource.String.msgIdiomasIguais), base.Activity);
            }
        }

        /// <summary>
        /// Mirror of ExecutarSpeechToTextEsquerdo for the right side, using LANGUAGE_DIR and
        /// request code 30.
        /// </summary>
        private void ExecutarSpeechToTextDireito()
        {
            if (!LANGUAGE_ESQ.Equals(LANGUAGE_DIR))
            {
                if (ChecaInternet() && !isRecording)
                {
                    isRecording = true;
                    ThreadPool.QueueUserWorkItem(o => CallSpeech(LANGUAGE_DIR, VOICE_REQUEST_CODE_DIR));
                }
            }
            else
            {
                Utils.ExibirAlerta(Resources.GetString(Resource.String.idiomasIguais), Resources.GetString(Resource.String.msgIdiomasIguais), base.Activity);
            }
        }

        /// <summary>
        /// Gets the selected Idioma through a property named Instance, read by reflection on the
        /// spinner item; an item without that property throws. It stores SiglaIdioma as the left
        /// language and hides the texto1 view inside the selected row.
        /// </summary>
        private void SpinnerEsq_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var itemSelecionado = spinnerEsq.GetItemAtPosition(e.Position);
            var instancia = itemSelecionado.GetType().GetProperty("Instance").GetValue(itemSelecionado, null);
            Idioma idi = (Idioma)instancia;
            LANGUAGE_ESQ = idi.SiglaIdioma;
            var texto1 = ((TextView)spinnerEsq.SelectedView.FindViewById(Resource.Id.texto1));
            texto1.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Same as SpinnerEsq_ItemSelected, but sets LANGUAGE_DIR.
        /// </summary>
        private void SpinnerDir_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var itemSelecionado = spinnerDir.GetItemAtPosition(e.Position);
            var instancia = itemSelecionado.GetType().GetProperty("Instance").GetValue(itemSelecionado, null);
            Idioma idi = (Idioma)instancia;
            LANGUAGE_DIR = idi.SiglaIdioma;
            var texto1 = ((TextView)spinnerDir.SelectedView.FindViewById(Resource.Id.texto1));
            texto1.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// A long press replays a message in its own language. e.Position indexes listaMensagens
        /// directly because the adapter wraps that same list.
        /// </summary>
        private void MsgListView_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            Mensagem msgClicada = listaMensagens[e.Position];
            ExecutarFalaItemClicado(msgClicada);
        }

        /// <summary>
        /// Appends a message and swaps in a fresh adapter over the same list so the list view
        /// redraws. Because it touches views, callers on pool threads post it through
        /// RunOnUiThread.
        /// </summary>
        public void LancaMensagem(string texto, string idioma, string ladoMensagem)
        {
            Mensagem msg = new Mensagem(texto, idioma, ladoMensagem);

            listaMensagens.Add(msg);
            
            msgListView.Adapter = new MensagemAdapter(base.Activity, listaMensagens);

            contadorIteracoes++;
        }

        /// <summary>
        /// Replays a stored message. Unlike FalarEsquerdo/FalarDireito, it passes no utterance-id
        /// map, and empty texts are skipped.
        /// </summary>
        private void ExecutarFalaItemClicado(Mensagem msg)
        {
            if (ChecaInternet())
            {
                if (!string.IsNullOrEmpty(msg.Texto))
                {
                    textToSpeech.SetLanguage(new Locale(msg.Idioma));
                    textToSpeech.Speak(msg.Texto, QueueMode.Flush, null);
                }
            }
        }

        /// <summary>
        /// Progress listener bound to one side. When an utterance finishes, OnDone asks the parent
        /// fragment to open recognition for that side, which keeps the conversation going; OnStart
        /// and OnError only log.
        /// </summary>
        public class utteranceProgressListener : UtteranceProgressListener
        {
            HomeFragment _parent;
            string lado;

            public utteranceProgressListener(HomeFragment p_parent, string ladoMensagem)
            {
                _parent = p_parent;
                lado = ladoMensagem;
            }

            public override void OnStart(string utteranceId)
            {
                System.Console.WriteLine("OnStart called");
            }

            public override void OnError(string utteranceId)
            {
                System.Console.WriteLine("OnError called");
            }

            public override void OnDone(string utteranceId)
            {
                System.Console.WriteLine("OnDone called");

                // AbreNovoSpeech blocks the thread this callback runs on for two seconds before
                // reopening recognition.
                _parent.AbreNovoSpeech(lado);
            }
        }

        /// <summary>
        /// Interstitial listener. The parent is kept in a static field, so each new AdListener
        /// replaces it and callbacks act on the most recently created fragment.
        /// </summary>
        private class AdListener : Android.Gms.Ads.AdListener
        {
            public static HomeFragment that;

            public AdListener(HomeFragment parent)
            {
                that = parent;
            }

            /// <summary>
            /// Requests the next interstitial as soon as one closes, so one can be loaded when
            /// VerificaExibirPropaganda next checks IsLoaded.
            /// </summary>
            public override void OnAdClosed()
            {
                that.RequestNewInterstitial();
                that.addViewCanceled = true;
            }
        }

        /// <summary>
        /// Speaks a translation in the left language. The params map carries the utterance id
        /// "ThisUtterance", and the listener is replaced on every call so OnDone reports the side
        /// just spoken. Fields are re-enabled on the UI thread whether or not anything was spoken.
        /// This runs on the pool thread that called RealizarTraducao.
        /// </summary>
        private void FalarEsquerdo(string textoTraduzido)
        {
            if (ChecaInternet())
            {
                if (!string.IsNullOrEmpty(textoTraduzido))
                {
                    idiomaTTS = LANGUAGE_ESQ;
                    textToSpeech.SetLanguage(new Locale(idiomaTTS));
                    var mapa = new Dictionary<string, string>();
                    mapa.Add("utteranceId", "ThisUtterance");

                    textToSpeech.SetOnUtteranceProgressListener(new utteranceProgressListener(this, LADO_ESQUERDO));
                    textToSpeech.Speak(textoTraduzido, QueueMode.Flush, mapa);
                }
            }
            this.Activity.RunOnUiThread(() =>
            {
                HabilitaCampos();
            });
        }

        /// <summary>
        /// Right-side mirror of FalarEsquerdo; its listener reopens right-side recognition after
        /// the speech ends.
        /// </summary>
        private void FalarDireito(string textoTraduzido)
        {
            if (ChecaInternet())
            {
                if (!string.IsNullOrEmpty(textoTraduzido))
                {
                    idiomaTTS = LANGUAGE_DIR;
                    textToSpeech.SetLanguage(new Locale(idiomaTTS));
                    var mapa = new Dictionary<string, string>();
                    mapa.Add("utteranceId", "ThisUtterance");

                    textToSpeech.SetOnUtteranceProgressListener(new utteranceProgressListener(this, LADO_DIREITO));
                    textToSpeech.Speak(textoTraduzido, QueueMode.Flush, mapa);
                }
            }
            this.Activity.RunOnUiThread(() =>
            {
                HabilitaCampos();
            });
        }

        /// <summary>
        /// Called from the utterance listener. It waits two seconds on the calling thread, posts
        /// the ad check to the UI thread, then starts recognition for the given side. Example:
        /// after a left-to-right translation is spoken with LADO_DIREITO, the right-side speaker is
        /// prompted next. Any value other than "R" takes the left branch.
        /// </summary>
        public void AbreNovoSpeech(string lado)
        {
            if (lado.Equals(LADO_DIREITO))
            {
                System.Threading.Thread.Sleep(2000);

                this.Activity.RunOnUiThread(() =>
                {
                    VerificaExibirPropaganda(LADO_DIREITO);
                });

                ExecutarSpeechToTextDireito();
            }
            else
            {
                System.Threading.Thread.Sleep(2000);

                this.Activity.RunOnUiThread(() =>
                {
                    VerificaExibirPropaganda(LADO_ESQUERDO);
                });

                ExecutarSpeechToTextEsquerdo();
            }
        }

        /// <summary>
        /// Returns false and shows an alert when Utils.VerificaAcessoInternet reports no access;
        /// callers then simply stop.
        /// </summary>
        private bool ChecaInternet()
        {
            var result = true;
            if (!Utils.VerificaAcessoInternet(base.Activity))
            {
                result = false;
                Utils.ExibirAlerta(Resources.GetString(Resource.String.semInternet), Resources.GetString(Resource.String.msgSemInternet), base.Activity);
            }

            return result;
        }

        /// <summary>
        /// Builds the recognizer intent: 1500 ms of silence ends input, at least 15000 ms of input
        /// is requested, only one result is asked for, and the side's language tag is given as both
        /// language and preference. It runs on a pool thread and starts through the host activity,
        /// so the result arrives at the activity with codigoRequest (90 or 30).
        /// </summary>
        private void CallSpeech(string idioma, int codigoRequest)
        {
            var voiceIntent = new Intent(RecognizerIntent.ActionRecognizeSpeech);
            voiceIntent.PutExtra(RecognizerIntent.ExtraPrompt, Application.Context.GetString(Resource.String.msgAguardo));
            voiceIntent.PutExtra(RecognizerIntent.ExtraSpeechInputCompleteSilenceLengthMillis, 1500);
            voiceIntent.PutExtra(RecognizerIntent.ExtraSpeechInputPossiblyCompleteSilenceLengthMillis, 1500);
            voiceIntent.PutExtra(RecognizerIntent.ExtraSpeechInputMinimumLengthMillis, 15000);
            voiceIntent.PutExtra(RecognizerIntent.ActionGetLanguageDetails, true);
            voiceIntent.PutExtra(RecognizerIntent.ExtraMaxResults, 1);
            voiceIntent.PutExtra(RecognizerIntent.ExtraOnlyReturnLanguagePreference, idioma);
            voiceIntent.PutExtra(RecognizerIntent.ExtraLanguage, idioma);
            voiceIntent.PutExtra(RecognizerIntent.ExtraLanguagePreference, idioma);

            this.Activity.StartActivityForResult(voiceIntent, codigoRequest);
        }

        /// <summary>
        /// Runs on a pool thread. It takes the single best match, locks the UI, posts the match as
        /// a message on the speaker's side, then translates synchronously on this thread. Only the
        /// language part of the tag is sent, so "pt-BR" becomes "pt". If translation fails, the UI
        /// is unlocked and an alert shown; an empty match list only shows an alert.
        /// </summary>
        private void ResultadoTextoRecebido(Intent data, int codigoRequest)
        {
            var textMatchList = data.GetStringArrayListExtra(RecognizerIntent.ExtraResults);

            if (textMatchList.Count > 0)
            {
             
                var textoReconhecido = textMatchList[0];

                if (codigoRequest.Equals(VOICE_REQUEST_CODE_ESQ))
                {
                    // Each UI step is posted separately, and the posts run in order, so the fields
                    // are locked before the message appears.
                    this.Activity.RunOnUiThread(() =>
                    {
                        BloqueiaCampos();
                    });

                    this.Activity.RunOnUiThread(() =>
                    {
                        LancaMensagem(textoReconhecido, LANGUAGE_ESQ, "E");
                    });

                    if (!RealizarTraducao(textoReconhecido, LANGUAGE_ESQ.Split('-').First(), 0))
                    {
                        this.Activity.RunOnUiThread(() =>
                        {
                            HabilitaCampos();
                        });

                        this.Activity.RunOnUiThread(() =>
                        {
                            Utils.ExibirAlerta(Resources.GetString(Resource.String.notranslationmsg), Resources.GetString(Resource.String.tryagainmsg), base.Activity);
                        });
                    }
                }

                if (codigoRequest.Equals(VOICE_REQUEST_CODE_DIR))
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        BloqueiaCampos();
                    });

                    this.Activity.RunOnUiThread(() =>
                    {
                        LancaMensagem(textoReconhecido, LANGUAGE_DIR, LADO_DIREITO);
                    });

                    if (!RealizarTraducao(textoReconhecido, LANGUAGE_DIR.Split('-').First(), 1))
                    {
                        this.Activity.RunOnUiThread(() =>
                        {
                            HabilitaCampos();
                        });

                        this.Activity.RunOnUiThread(() =>
                        {
                            Utils.ExibirAlerta(Resources.GetString(Resource.String.notranslationmsg), Resources.GetString(Resource.String.tryagainmsg), base.Activity);
                        });
                        return;
                    }
                }
            }
            else
            {
                Utils.ExibirAlerta(Resources.GetString(Resource.String.notextreco), Resources.GetString(Resource.String.tentarnovamente), base.Activity);
            }
        }

        /// <summary>
        /// Must run on the UI thread. Once the counter reaches 10, and the list is not empty, it
        /// shows the interstitial if one is loaded. The counter resets either way, so an unloaded
        /// ad simply skips that round.
        /// </summary>
        private void VerificaExibirPropaganda(string lado)
        {
            if (msgListView.Count > 0 && contadorIteracoes >= 10)
            {
                if (mInterstitialAd.IsLoaded) 
                {
                    mInterstitialAd.Show();
                }

                contadorIteracoes = 0;
            }
        }

        /// <summary>
        /// pos 0 translates from the left language into LANGUAGE_DIR and speaks on the right; pos 1
        /// is the reverse; any other pos returns false. The result is HTML-decoded, so "&amp;#39;"
        /// becomes an apostrophe. An empty result, or one equal to the input, counts as failure and
        /// nothing is posted or spoken. On success the message is posted and
        /// FalarDireito/FalarEsquerdo is called before true is returned.
        /// </summary>
        private bool RealizarTraducao(string textoReconhecido, string idioma, int pos)
        {
            bool resultValue = false;

            if (pos.Equals(0))
            {
                var retornoTrad = tradutor.TraducaoWeb(textoReconhecido, idioma.Split('-').First(), LANGUAGE_DIR.Split('-').First());

                var textoConvertido = string.Empty;

                if (retornoTrad != null)
                {
                    textoConvertido += Android.Text.Html.FromHtml(retornoTrad).ToString();
                }

                if (string.IsNullOrEmpty(textoConvertido) || textoConvertido.Equals(textoReconhecido))
                {
                    return false;
                }

                this.Activity.RunOnUiThread(() =>
                {
                    LancaMensagem(textoConvertido, LANGUAGE_DIR, LADO_DIREITO);
                });

                resultValue = true;

                FalarDireito(textoConvertido);
                return resultValue;
            }

            if (pos.Equals(1))
            {
                var retornoTrad = tradutor.TraducaoWeb(textoReconhecido, idioma.Split('-').First(), LANGUAGE_ESQ.Split('-').First());

                var textoConvertido = string.Empty;

                if (retornoTrad != null)
                {
                    textoConvertido += Android.Text.Html.FromHtml(retornoTrad).ToString();
                }

                if (string.IsNullOrEmpty(textoConvertido) || textoConvertido.Equals(textoReconhecido))
                {
                    return false;
                }

                this.Activity.RunOnUiThread(() =>
                {
                    LancaMensagem(textoConvertido, LANGUAGE_ESQ, "E");
                });

                resultValue = true;

                FalarEsquerdo(textoConvertido);

                return resultValue;
            }

            return resultValue;
        }

        /// <summary>
        /// Builds a request URL from two string resources plus the source language, target language
        /// and text, replacing only spaces with %20. It downloads the JSON synchronously and maps
        /// it onto ResultTraducao. Any exception, including a network error, yields null, as does a
        /// null deserialization.
        /// </summary>
        private ResultTraducao TraduzirTexto(string texto, string origem, string destino)
        {
            var url = Resources.GetString(Resource.String.appKeyTradutor) + string.Format(Resources.GetString(Resource.String.urlPart2), origem, destino, texto.Replace(" ", "%20"));

            try
            {
                WebClient web = new WebClient();
                var jsonString = web.DownloadString(url);

                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ResultTraducao));
                ResultTraducao resultado;

                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
                {
                    var retorno = (ResultTraducao)ser.ReadObject(ms);

                    if (retorno == null)
                    {
                        return null;
                    }

                    resultado = retorno;
                }

                return resultado;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the pattern of TraduzirTexto for language detection, mapping into
        /// IdiomaDetectado; any failure returns null.
        /// </summary>
        private IdiomaDetectado DetectaIdiomaTexto(string texto)
        {
            var url = string.Format(Resources.GetString(Resource.String.urlPart3), texto.Replace(" ", "%20"));

            try
            {
                WebClient web = new WebClient();
                var jsonString = web.DownloadString(url);

                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(IdiomaDetectado));
                IdiomaDetectado resultado;

                using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(jsonString)))
                {
                    var retorno = (IdiomaDetectado)ser.ReadObject(ms);

                    if (retorno == null)
                    {
                        return null;
                    }

                    resultado = retorno;
                }

                return resultado;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Disables both mic buttons, the list and both spinners while a turn is processed; it must
        /// run on the UI thread.
        /// </summary>
        public void BloqueiaCampos()
        {
            btnVozEsq.Enabled = false;
            btnVozDir.Enabled = false;
            msgListView.Enabled = false;
            spinnerEsq.Enabled = false;
            spinnerDir.Enabled = false;
        }

        /// <summary>
        /// Reverses BloqueiaCampos. It is posted through RunOnUiThread after speech is started or
        /// after a translation fails.
        /// </summary>
        public void HabilitaCampos()
        {
            btnVozEsq.Enabled = true;
            btnVozDir.Enabled = true;
            msgListView.Enabled = true;
            spinnerEsq.Enabled = true;
            spinnerDir.Enabled = true;
        }

        /// <summary>
        /// Loads a new interstitial only when none is currently loaded.
        /// </summary>
        public void RecarregaInterstitial()
        {
            if (!mInterstitialAd.IsLoaded)
            {
                RequestNewInterstitial();
            }
        }

        public void RequestNewInterstitial()
        {
            var adRequest = new AdRequest.Builder().Build();
            mInterstitialAd.LoadAd(adRequest);
        }

        /// <summary>
        /// Declared with new, so it does not override Fragment.OnActivityResult and runs only when
        /// called through a HomeFragment reference. It clears isRecording for every outcome. Only
        /// an Ok result with data is processed, and that happens on a pool thread because
        /// translation blocks on the network.
        /// </summary>
        public new void OnActivityResult(int requestCode, Result resultVal, Intent data)
        {
            isRecording = false;

            if (data != null)
            {
                if (resultVal == Result.Ok)
                {
                    ThreadPool.QueueUserWorkItem(o => ResultadoTextoRecebido(data, requestCode));
                }
            }

            base.OnActivityResult(requestCode, resultVal, data);

            isRecording = false;
        }

        /// <summary>
        /// Falls back to the device locale if the engine fails to initialise. On success it applies
        /// idiomaTTS, which stays pt-BR until a translation is spoken.
        /// </summary>
        void TextToSpeech.IOnInitListener.OnInit(OperationResult status)
        {
            if (status == OperationResult.Error)
                textToSpeech.SetLanguage(Locale.Default);

            if (status == OperationResult.Success)
                textToSpeech.SetLanguage(new Locale((idiomaTTS)));
        }
    }

    /// <summary>
    /// Shares the caller's message list rather than holding its own, so items added to that list
    /// show on the next redraw.
    /// </summary>
    public class MensagemAdapter : BaseAdapter<Mensagem>
    {
        List<Mensagem> items;
        Activity context;

        public MensagemAdapter(Activity context, List<Mensagem> items) : base()
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Mensagem this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Reuses convertView when one is given, sets the text, and aligns the row right when Lado
        /// is "R" and left otherwise.
        /// </summary>
        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            Mensagem item = items[position];

            View view = convertView;

            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.ViewMensagem, null);

            var txtMensagem = view.FindViewById<TextView>(Resource.Id.txtMensagem);
            txtMensagem.Text = item.Texto;
            var linearMensagem = view.FindViewById<LinearLayout>(Resource.Id.linearMensagens);
            var linearText = view.FindViewById<LinearLayout>(Resource.Id.linearText);
            if (item.Lado.Equals("R"))
            {
                linearText.SetGravity(GravityFlags.Right);
            }
            else
            {
                linearText.SetGravity(GravityFlags.Left);
            }
     
            return view;
        }

        public void Adicionar(Mensagem mensagem)
        {
            items.Add(mensagem);
        }
    }

    /// <summary>
    /// Maps detection JSON shaped like
    /// {"data":{"detections":[[{"language":...,"confidence":...}]]}}, where detections is a list of
    /// lists.
    /// </summary>
    [DataContract]
    public class IdiomaDetectado
    {
        [DataMember(Name = "data")]
        public DadoIdioma Dado { get; set; }
    }

    [DataContract]
    public class DadoIdioma
    {
        [DataMember(Name = "detections")]
        public List<List<Detecao>> ListaDetecao { get; set; }
    }

    [DataContract]
    public class Detecao
    {
        [DataMember(Name = "language")]
        public string Idioma { get; set; }

        [DataMember(Name = "confidence")]
        public double Confianca { get; set; }
    }

    /// <summary>
    /// Maps translation JSON shaped like {"data":{"translations":[{"translatedText":...}]}}.
    /// </summary>
    [DataContract]
    public class ResultTraducao
    {
        [DataMember(Name = "data")]
        public DadoTraducao Dado { get; set; }
    }

    [DataContract]
    public class DadoTraducao
    {
        [DataMember(Name = "translations")]
        public List<Traducao> Traducoes { get; set; }
    }

    [DataContract]
    public class Traducao
    {
        [DataMember(Name = "translatedText")]
        public string TextoTraduzido { get; set; }
    }
}
