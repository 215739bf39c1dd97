/*
 * Shows a vehicle's inspection photos for the current VIN in two fixed grids of slots: eight
 * evidence slots and three removed-component slots. Init finds the views, loads the session and
 * the reception, and lets the reception's inspection type decide which grids are wired and filled
 * from the database. Each grid is a list of slot entries padded with placeholder bitmaps, with
 * filled entries packed at the front. A new photo, from the media plugin's camera or from
 * OnActivityResult, is saved and then written at the index equal to the filled count. Tapping a
 * filled slot asks for confirmation, deletes the record, removes the entry and appends a
 * placeholder, and the previews are then redrawn from the lists.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NavigationDrawer
{
    /// <summary>
    /// All state lives in fields that Init sets. Each OnCreateView builds a fresh layout, so the
    /// views are looked up again and both slot lists are reloaded from the database.
    /// </summary>
    public class Tab_directorio_fragment : Android.Support.V4.App.Fragment
    {
        // UI references.
        View mainView;
        /// <summary>
        /// The evidence previews, in slot order. After a redraw, ImgPreviewN shows
        /// imagesEvidencia[N-1], and tapping it acts on that slot.
        /// </summary>
        ImageView ImgPreview1; ImageView ImgPreview2; ImageView ImgPreview3; ImageView ImgPreview4; ImageView ImgPreview5;
        ImageView ImgPreview6; ImageView ImgPreview7; ImageView ImgPreview8; ImageView ImgRemovidos1;
        /// <summary>
        /// takePicture starts an evidence capture and takePictureR starts a removed-component
        /// capture. textView is hidden together with the removed-component section.
        /// </summary>
        ImageView ImgRemovidos2; ImageView ImgRemovidos3; ImageButton takePicture; ImageButton takePictureR; TextView textView;

        /// <summary>
        /// Once initialized, imagesEvidencia holds 8 entries and imagesRemovidos holds 3. Entries
        /// with hasImage true sit at the front, so the filled count is also the index of the first
        /// free slot. vin is read once in Init and used for every evidence query and save.
        /// </summary>
        List<ImageModel> imagesEvidencia; List<ImageModel> imagesRemovidos; string vin; ZalsanixItemDatabase db; Reception reception; Session session;

        /// <summary>
        /// Both events start with an empty delegate, so raising them never needs a null check, even
        /// when nothing subscribes.
        /// </summary>
        public event Action ShouldTakePictureDirectorioRemovidos = delegate { };
        public event Action ShouldTakePictureDirectorioEvidencia = delegate { };

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with attachToRoot false. The fragment returns the view and the fragment
            // manager attaches it.
            mainView = inflater.Inflate(Resource.Layout.directorioDeComponentes, container, false);           
            OnCreate(savedInstanceState);
            // Init has to follow the inflate, because every view lookup goes through mainView.
            Init();

            return mainView;
        }

        public void Init()
        {
            // Every load, save and delete in this fragment goes through this database object.
            db = new ZalsanixItemDatabase();
            // Fixed for the life of this view. Later saves use this value, while GetReception
            // reads the configured VIN afresh.
            vin = new Configuration().GetCurrentVin();

            // Each view is looked up by id in the inflated layout. An id missing from the layout
            // yields null, and the first use of that field then throws.
            takePicture = mainView.FindViewById<ImageButton>(Resource.Id.takePicture);
            takePictureR = mainView.FindViewById<ImageButton>(Resource.Id.takePictureR);

            ImgPreview1 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview1);
            ImgPreview2 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview2);
            ImgPreview3 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview3);
            ImgPreview4 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview4);
            ImgPreview5 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview5);
            ImgPreview6 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview6);
            ImgPreview7 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview7);
            ImgPreview8 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview8);

            ImgRemovidos1 = mainView.FindViewById<ImageView>(Resource.Id.ImgRemovidos1);
            ImgRemovidos2 = mainView.FindViewById<ImageView>(Resource.Id.ImgRemovidos2);
            ImgRemovidos3 = mainView.FindViewById<ImageView>(Resource.Id.ImgRemovidos3);

            textView = mainView.FindViewById<TextView>(Resource.Id.textView);

            // Cached in the field, so later GetSession calls return it without querying again.
            session = db.GetLogin();
            // The reception is looked up by the current VIN and the logged-in user. A null session
            // throws here, and Init has no catch of its own.
            reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), session.UserId);

            // This creates imagesEvidencia and imagesRemovidos and attaches the click handlers.
            // For a type not listed in the switch, or no stored reception, neither list is created
            // and no taps are handled.
            EnableOnTypeOfInspection(reception?.TypeOfInspection ?? 0);

            // The order matters. LlenaImagenes skips photos that InitUnitImages already placed as
            // filled. LlenaComponentesRemovidos marks as filled the stored components that
            // InitRemovedComponents placed as unfilled.
            LlenaImagenes();

            LlenaComponentesRemovidos();
        }

        /// <summary>
        /// Turns the stored removed components into filled slots. After that, taps can delete them
        /// and new captures go after them rather than over them.
        /// </summary>
        public void LlenaComponentesRemovidos()
        {
            try
            {
                // The records are not filtered by VIN or reception here. Every removed component
                // the database returns is taken.
                var removedComponents = db.GetRemovedComponents();

                if (removedComponents != null && removedComponents.Count > 0)
                {
                    // Each record becomes a bitmap entry with a fresh random id. That id is not
                    // stored, so removed components are later deleted by position.
                    var listImages = ImageComponentModelCreator(removedComponents);

                    if (listImages != null && listImages.Count > 0)
                    {
                        // There is one case for each count from 1 to 3. With four or more records
                        // no case matches and all slots keep hasImage false. For example, 2
                        // records with no filled slots write index 0 and then index 1, because
                        // each index is the filled count at the moment of writing.
                        switch (listImages.Count())
                        {
                            case (1):
                                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                ImgRemovidos1.SetImageBitmap(listImages[0].image);
                                break;
                            case (2):
                                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                ImgRemovidos1.SetImageBitmap(listImages[0].image);
                                ImgRemovidos2.SetImageBitmap(listImages[1].image);
                                break;
                            case (3):
                                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                ImgRemovidos1.SetImageBitmap(listImages[0].image);
                                ImgRemovidos2.SetImageBitmap(listImages[1].image);
                                ImgRemovidos3.SetImageBitmap(listImages[2].image);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Also reached when records exist but imagesRemovidos was never created: the first
                // slot access throws and the error is only reported.
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Loads every stored photo for the current VIN, whatever its type or reception, that
        /// InitUnitImages has not already put in a slot, and writes them into the first free
        /// evidence slots. Counts above 8 match no case and change nothing.
        /// </summary>
        public void LlenaImagenes()
        {
            try
            {
                // Matching on internalId against filled slots keeps photos that InitUnitImages
                // loaded from being added twice. If imagesEvidencia is null, the filter throws
                // when ToList runs and the catch below reports it.
                var images = db.GetFotos().Where(x => x.VIN == vin && !imagesEvidencia.Any(i => i.hasImage && i.internalId == x.internalId)).ToList();

                if (images != null && images.Count > 0)
                {
                    // Each record becomes a filled entry that keeps its stored internalId, so a
                    // later tap can delete exactly that record.
                    var listImages = ImageModelCreator(images);

                    if (listImages != null && listImages.Count > 0)
                    {
                        // Each new photo goes to the first free index. The filled count plus the
                        // new count must stay within 8. With 6 filled and 3 new, the third write
                        // targets index 8 and List throws, leaving only two of them written.
                        switch (listImages.Count())
                        {
                            case (1):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                break;
                            case (2):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                break;
                            case (3):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                ImgPreview3.SetImageBitmap(listImages[2].image);
                                break;
                            case (4):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[3].image, hasImage = true, internalId = listImages[3].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                ImgPreview3.SetImageBitmap(listImages[2].image);
                                ImgPreview4.SetImageBitmap(listImages[3].image);
                                break;
                            case (5):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[3].image, hasImage = true, internalId = listImages[3].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[4].image, hasImage = true, internalId = listImages[4].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                ImgPreview3.SetImageBitmap(listImages[2].image);
                                ImgPreview4.SetImageBitmap(listImages[3].image);
                                ImgPreview5.SetImageBitmap(listImages[4].image);
                                break;
                            case (6):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[3].image, hasImage = true, internalId = listImages[3].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[4].image, hasImage = true, internalId = listImages[4].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[5].image, hasImage = true, internalId = listImages[5].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                ImgPreview3.SetImageBitmap(listImages[2].image);
                                ImgPreview4.SetImageBitmap(listImages[3].image);
                                ImgPreview5.SetImageBitmap(listImages[4].image);
                                ImgPreview6.SetImageBitmap(listImages[5].image);
                                break;
                            case (7):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[3].image, hasImage = true, internalId = listImages[3].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[4].image, hasImage = true, internalId = listImages[4].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[5].image, hasImage = true, internalId = listImages[5].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[6].image, hasImage = true, internalId = listImages[6].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                ImgPreview3.SetImageBitmap(listImages[2].image);
                                ImgPreview4.SetImageBitmap(listImages[3].image);
                                ImgPreview5.SetImageBitmap(listImages[4].image);
                                ImgPreview6.SetImageBitmap(listImages[5].image);
                                ImgPreview7.SetImageBitmap(listImages[6].image);
                                break;
                            case (8):
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[0].image, hasImage = true, internalId = listImages[0].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[1].image, hasImage = true, internalId = listImages[1].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[2].image, hasImage = true, internalId = listImages[2].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[3].image, hasImage = true, internalId = listImages[3].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[4].image, hasImage = true, internalId = listImages[4].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[5].image, hasImage = true, internalId = listImages[5].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[6].image, hasImage = true, internalId = listImages[6].internalId };
                                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = listImages[7].image, hasImage = true, internalId = listImages[7].internalId };
                                ImgPreview1.SetImageBitmap(listImages[0].image);
                                ImgPreview2.SetImageBitmap(listImages[1].image);
                                ImgPreview3.SetImageBitmap(listImages[2].image);
                                ImgPreview4.SetImageBitmap(listImages[3].image);
                                ImgPreview5.SetImageBitmap(listImages[4].image);
                                ImgPreview6.SetImageBitmap(listImages[5].image);
                                ImgPreview7.SetImageBitmap(listImages[6].image);
                                ImgPreview8.SetImageBitmap(listImages[7].image);
                                break;
                        }
                        // The previews follow the slots, which may start with photos InitUnitImages
                        // loaded.
                        ReassignImagesEvidencia();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an index past the eighth slot, is only reported. Slots
                // written before the failure stay filled.
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Loads and caches the login session on first use and returns null if the lookup throws. A
        /// null result from GetLogin is not cached, so the next call queries again.
        /// </summary>
        public Session GetSession()
        {
            try
            {
                if (session == null)
                {
                    session = db.GetLogin();
                }

                return session;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached reception, or looks it up by the configured VIN and the given user.
        /// Once a reception is cached, userId has no effect. Returns null if the lookup throws.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try
            {
                if (reception == null)
                {
                    reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), userId);
                }

                return reception;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Picks the sections by inspection type. Types 1, 2, 8 and 12 wire only the evidence slots
        /// and hide the removed-component section. Types 3 to 7 wire both. Any other value does
        /// nothing, which leaves the removed-component views visible.
        /// </summary>
        private void EnableOnTypeOfInspection(int typeOfInspectionId)
        {
            switch (typeOfInspectionId)
            {
                case 1:
                case 2:
                    InitUnitImages();
                    DissapearRemovedComponents();
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    InitUnitImages();
                    InitRemovedComponents();
                    break;
                case 8:
                    InitUnitImages();
                    DissapearRemovedComponents();
                    break;
                case 12:
                    InitUnitImages();
                    DissapearRemovedComponents();
                    break;
            }
        }

        /// <summary>
        /// Gone rather than invisible, so the hidden previews, their capture button and textView
        /// take no layout space.
        /// </summary>
        private void DissapearRemovedComponents()
        {
            ImgRemovidos1.Visibility = ViewStates.Gone;
            ImgRemovidos2.Visibility = ViewStates.Gone;
            ImgRemovidos3.Visibility = ViewStates.Gone;
            takePictureR.Visibility = ViewStates.Gone;
            textView.Visibility = ViewStates.Gone;
        }

        private void DissapearUnitImages()
        {
            ImgPreview1.Visibility = ViewStates.Gone;
            ImgPreview2.Visibility = ViewStates.Gone;
            ImgPreview3.Visibility = ViewStates.Gone;
            ImgPreview4.Visibility = ViewStates.Gone;
            ImgPreview5.Visibility = ViewStates.Gone;
            ImgPreview6.Visibility = ViewStates.Gone;
            ImgPreview7.Visibility = ViewStates.Gone;
            ImgPreview8.Visibility = ViewStates.Gone;
            takePicture.Visibility = ViewStates.Gone;
        }

        #region Inits
        
        /// <summary>
        /// Wires the eight preview taps and the capture button, then builds the eight evidence
        /// slots. Each call adds the handlers again, and Init makes at most one call per inflated
        /// view.
        /// </summary>
        private void InitUnitImages()
        {
            ImgPreview1.Click += OnClickImg1;
            ImgPreview2.Click += OnClickImg2;
            ImgPreview3.Click += OnClickImg3;
            ImgPreview4.Click += OnClickImg4;
            ImgPreview5.Click += OnClickImg5;
            ImgPreview6.Click += OnClickImg6;
            ImgPreview7.Click += OnClickImg7;
            ImgPreview8.Click += OnClickImg8;

            takePicture.Click += TakeAPicture;

            try
            {
                imagesEvidencia = new List<ImageModel>();
                // Loads only type-1 photos for this VIN and reception, each as a filled slot. If
                // the query throws, the empty list from the line above stays in place, and
                // ReassignImagesEvidencia then leaves the previews unchanged.
                imagesEvidencia = ImageModelCreator(db.GetFotosByVinAndType(vin, 1, reception.ReceptionID));

                // Pads with placeholders up to 8 entries. For example, 3 stored photos add 5
                // placeholders for i from 3 to 7. With more than 8 photos nothing is added, and
                // only the first 8 are shown.
                for (int i = imagesEvidencia.Count; i <= 7; i++)
                {
                    // Placeholders show the platform's gallery icon and count as free slots,
                    // because hasImage is false.
                    imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });
                }

                ReassignImagesEvidencia();

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Works like InitUnitImages for the three removed-component slots, except that stored
        /// components arrive as unfilled entries. LlenaComponentesRemovidos marks them as filled
        /// afterwards.
        /// </summary>
        private void InitRemovedComponents()
        {
            ImgRemovidos1.Click += OnClickImgRemovidos1;
            ImgRemovidos2.Click += OnClickImgRemovidos2;
            ImgRemovidos3.Click += OnClickImgRemovidos3;

            takePictureR.Click += TakePictureR;

            try
            {
                imagesRemovidos = new List<ImageModel>();
                imagesRemovidos = ImageComponentModelCreator(db.GetRemovedComponents());

                // Pads to 3 entries. For example, one stored component gets placeholders at
                // indexes 1 and 2.
                for (int i = imagesRemovidos.Count; i <= 2; i++)
                {
                    imagesRemovidos.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });
                }

                ReassignImagesRemovidos();

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Each stored photo becomes a filled entry that keeps its internalId. An empty list gives
        /// an empty result. A null list, or a record whose Image is null, throws; the error is
        /// reported and an empty list is returned.
        /// </summary>
        private List<ImageModel> ImageModelCreator(List<FotosModel> images)
        {
            try
            {
                List<ImageModel> imgsModel = new List<ImageModel>();

                if (images.Count > 0)
                {
                    foreach (var image in images)
                    {
                        imgsModel.Add(new ImageModel()
                        {
                            image = BitmapFactory.DecodeByteArray(image.Image, 0, image.Image.Length),
                            hasImage = true,
                            internalId = image.internalId
                        });
                    }
                }

                return imgsModel;
            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
                return new List<ImageModel>();
            }
        }

        /// <summary>
        /// Unlike ImageModelCreator, this accepts null and marks every entry unfilled with a new
        /// random id. Removed components are deleted by position, so this id is never used to find
        /// a record.
        /// </summary>
        private List<ImageModel> ImageComponentModelCreator(List<InspectionRemoveComponentsModel> images)
        {
            try
            {
                List<ImageModel> imgsModel = new List<ImageModel>();

                if (images != null && images.Count > 0)
                {
                    foreach (var image in images)
                    {
                        imgsModel.Add(new ImageModel()
                        {
                            image = BitmapFactory.DecodeByteArray(image.Image, 0, image.Image.Length),
                            hasImage = false,
                            internalId = Guid.NewGuid()
                        });
                    }
                }

                return imgsModel;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new List<ImageModel>();
            }
        }

        /// <summary>
        /// Captures a removed-component photo through the media plugin, stores its bytes and fills
        /// the next free slot of the three. Because this is an async void handler, failures go to
        /// the Android log and are not sent to Crashes.
        /// </summary>
        private async void TakePictureR(object sender, EventArgs e)
        {
            //ir a cámara
            try
            {
                // The plugin has to be initialized before its camera properties or TakePhotoAsync
                // are used.
                await CrossMedia.Current.Initialize();

                // Stops at 3 filled slots. Writing at index 3 would fall outside the list.
                if (imagesRemovidos.Where(x => x.hasImage).Count() == 3)
                {
                    Toast.MakeText(Activity, "Ha alcanzado el número máximo de imágenes", ToastLength.Long).Show();
                    return;
                }

                // With no camera, or no capture support, this returns without telling the user.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    return;
                }

                // Saves a JPEG with a random name under the given directory, at reduced size and
                // quality 80, using the rear camera by default.
                var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    Directory = "Android/data/com.zalsanix.app.pelvevel/files/Pictures",
                    Name = $"{Guid.NewGuid()}.jpg",
                    PhotoSize = PhotoSize.Small,
                    DefaultCamera = CameraDevice.Rear,
                    CompressionQuality = 80
                });

                // A null file means no photo came back, for example when the camera screen is
                // cancelled.
                if (file == null)
                {
                    return;
                }

                // The file is read twice. It is copied fully into memory for the stored bytes,
                // then opened on a new stream for decoding, because the using disposes the first
                // stream.
                MemoryStream ms = new MemoryStream();
                using (var fileStream = file.GetStream())
                    fileStream.CopyTo(ms);
                var stream = file.GetStream();
                byte[] result = ms.ToArray();

                // DecodeStream returns null for data it cannot decode. In that case nothing is
                // saved and the slots are only redrawn.
                Bitmap bitmap = BitmapFactory.DecodeStream(stream);
                stream.Dispose();

                if (bitmap != null)
                {
                    var id = System.Guid.NewGuid();

                    // Only the bytes are stored. The random id below lives only in the slot, and
                    // deletion goes by position.
                    db.SaveRemovedComponent(new InspectionRemoveComponentsModel
                    {
                        Image = result,
                    });

                    // The check above keeps the filled count, and so this index, below 3.
                    imagesRemovidos[ imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = bitmap, hasImage = true, internalId = id };
                }

                ReassignImagesRemovidos();             
            }
            catch(Exception ex)
            {
                Android.Util.Log.Info("TakePicture;InspectionActivity", ex.Message);
            }
        }

        /// <summary>
        /// Acts only on request code 0 with Result.Ok; any other result gets just the base call.
        /// The photo is read from the path in App._file.
        /// </summary>
        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                if (requestCode == 0 && resultCode == Result.Ok)
                {
                    if (App._file != null && App._file.Path != null) //se guardó en app domain, capturar
                    {
                        // Loaded through the helper with 600 and 450 as bounds, then turned 90
                        // degrees clockwise. The turn swaps width and height, so a 600 by 450
                        // bitmap becomes 450 by 600.
                        Bitmap originalImage = BitmapHelpers.LoadAndResizeBitmap(App._file.Path, 600, 450);

                        Matrix matrix = new Matrix();
                        matrix.PostRotate(90);

                        if (originalImage != null)
                        {
                            // The source region is the whole bitmap, and filter true smooths the
                            // rotated pixels.
                            Bitmap rotatedBitmap = Bitmap.CreateBitmap(originalImage, 0, 0, originalImage.Width, originalImage.Height, matrix, true);
                            if (rotatedBitmap != null)
                            {
                                byte[] result = AyudaClass.ConvertBitMapToByteArray(rotatedBitmap);

                                // The two flags route the same photo. If both are set, it is
                                // stored as evidence and as a removed component. If neither is
                                // set, the photo is dropped.
                                if (AyudaClass.IsFotoEvidencia)
                                {
                                    CargaImagenesEvidencia(result, rotatedBitmap);
                                }

                                if (AyudaClass.IsFotoRemovidos)
                                {
                                    CargaImagenesRemovidos(result, rotatedBitmap);
                                }

                            }
                        }
                        else
                        {
                            Toast.MakeText(Activity, "Error al tomar foto", ToastLength.Long).Show();
                        }
                    }
                    else
                    {
                        Toast.MakeText(Activity, "Ocurrio un problema con la camara del dispositivo", ToastLength.Long).Show();
                    }
                    // Requests a collection after the large bitmaps decoded in this block.
                    System.GC.Collect();
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // All three catches do the same thing: report the error and show its message in a
                // toast.
                Crashes.TrackError(ex);
                Toast.MakeText(Activity, ex.Message, ToastLength.Long).Show();
            }
            catch (FieldAccessException ex)
            {
                Crashes.TrackError(ex);
                Toast.MakeText(Activity, ex.Message, ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                Toast.MakeText(Activity, ex.Message, ToastLength.Long).Show();
            }
        }

        #endregion

        /// <summary>
        /// Copies the first eight slot bitmaps to the previews. A non-empty list needs at least 8
        /// entries, which the padding in InitUnitImages provides. An empty list leaves the previews
        /// as they are.
        /// </summary>
        private void ReassignImagesEvidencia()
        {
            if (imagesEvidencia != null && imagesEvidencia.Count > 0)
            {
                ImgPreview1.SetImageBitmap(imagesEvidencia[0].image);
                ImgPreview2.SetImageBitmap(imagesEvidencia[1].image);
                ImgPreview3.SetImageBitmap(imagesEvidencia[2].image);
                ImgPreview4.SetImageBitmap(imagesEvidencia[3].image);
                ImgPreview5.SetImageBitmap(imagesEvidencia[4].image);
                ImgPreview6.SetImageBitmap(imagesEvidencia[5].image);
                ImgPreview7.SetImageBitmap(imagesEvidencia[6].image);
                ImgPreview8.SetImageBitmap(imagesEvidencia[7].image);
            }
        }

        /// <summary>
        /// Does the same for the three removed-component previews. A non-empty list needs at least
        /// 3 entries.
        /// </summary>
        private void ReassignImagesRemovidos()
        {
            if (imagesRemovidos != null && imagesRemovidos.Count > 0)
            {
                ImgRemovidos1.SetImageBitmap(imagesRemovidos[0].image);
                ImgRemovidos2.SetImageBitmap(imagesRemovidos[1].image);
                ImgRemovidos3.SetImageBitmap(imagesRemovidos[2].image);
            }
        }

        /// <summary>
        /// Encodes as PNG. PNG is lossless, so Android ignores the quality argument of 100.
        /// </summary>
        public byte[] ConvertBitmaptoByte(Bitmap bitmap)
        {
            MemoryStream stream = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            return stream.ToArray();
        }

        /// <summary>
        /// Scales to an exact size without keeping the aspect ratio. Height comes before width in
        /// the arguments: with 450 and 600, a 1200 by 900 bitmap scales by 0.5 on both axes and
        /// becomes 600 by 450.
        /// </summary>
        public Bitmap get_Resized_Bitmap(Bitmap bmp, int newHeight, int newWidth)
        {
            int width = bmp.Width;
            int height = bmp.Height;

            float scaleWidth = ((float)newWidth) / width;
            float scaleHeight = ((float)newHeight) / height;
            Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
            matrix.PostScale(scaleWidth, scaleHeight);

            // filter false samples the nearest pixels, with no smoothing.
            return Bitmap.CreateBitmap(bmp, 0, 0, width, height, matrix, false);
        }

        /// <summary>
        /// Shows a two-button dialog and calls confirmationAction with true for the positive button
        /// or false for the negative one. Closing it any other way, such as with the back key,
        /// calls neither.
        /// </summary>
        public void SendConfirmation(string message, string title, string okLabel, string cancelLabel, Action<bool> confirmationAction)
        {
            try
            {
                Android.App.AlertDialog.Builder builder;

                //define theme for alert dialog
                if (int.Parse(Android.OS.Build.VERSION.Sdk) >= 21)
                {
                    // On API 21 and later the dialog uses the app's AppCompatAlertDialogStyle;
                    // older versions get the default theme.
                    builder = new Android.App.AlertDialog.Builder(Activity, Resource.Style.AppCompatAlertDialogStyle);
                }
                else
                {
                    builder = new Android.App.AlertDialog.Builder(Activity);
                }

                builder.SetTitle(title ?? "");
                builder.SetMessage(message);
                builder.SetPositiveButton(okLabel, (o, i) => { confirmationAction(true); }).SetNegativeButton(cancelLabel, (o, i) => { confirmationAction(false); });
                // Shown on the UI thread, and skipped while the activity is finishing, so no
                // dialog opens over a closing window.
                Activity.RunOnUiThread(() => { if (!Activity.IsFinishing) { builder.Create().Show(); } });

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Tapping a filled removed-component slot asks for confirmation before deleting it; slot n
        /// holds the n-th stored removed component. Empty slots ignore taps.
        /// </summary>
        void OnClickImgRemovidos3(object sender, EventArgs e)
        {
            if (imagesRemovidos[2].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    // Checked again inside the callback, because the slots can change while the
                    // dialog is open.
                    if (imagesRemovidos[2].hasImage == true)
                    {
                        // Deletes the stored component at index 2, which assumes the slots are in
                        // the same order as the stored records.
                        db.DeleteRemovedComponentAt(2);

                        // Removing the entry and appending a placeholder keeps three entries, with
                        // the filled ones still at the front.
                        imagesRemovidos.RemoveAt(2);
                        imagesRemovidos.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesRemovidos();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow as the handler above, for the second removed-component slot.
        /// </summary>
        void OnClickImgRemovidos2(object sender, EventArgs e)
        {
            if (imagesRemovidos[1].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesRemovidos[1].hasImage == true)
                    {
                        db.DeleteRemovedComponentAt(1);

                        // Later slots shift up. For example, with A, B and C filled, tapping the
                        // second slot leaves A, C and a placeholder.
                        imagesRemovidos.RemoveAt(1);
                        imagesRemovidos.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesRemovidos();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the first removed-component slot.
        /// </summary>
        void OnClickImgRemovidos1(object sender, EventArgs e)
        {
            if (imagesRemovidos[0].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesRemovidos[0].hasImage == true)
                    {
                        db.DeleteRemovedComponentAt(0);

                        imagesRemovidos.RemoveAt(0);
                        imagesRemovidos.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesRemovidos();
                    }
                });
            }
        }

        /// <summary>
        /// Tapping a filled evidence slot asks for confirmation, then deletes that photo by its
        /// internalId. Empty slots ignore the tap.
        /// </summary>
        void OnClickImg8(object sender, EventArgs e)
        {
            if (imagesEvidencia[7].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    // Checked again, because the slots can change while the dialog is open.
                    if (imagesEvidencia[7].hasImage == true)
                    {
                        // Deleting by internalId removes exactly the record this slot was loaded
                        // or saved with.
                        db.DeleteFotosByInternalId(imagesEvidencia[7].internalId);

                        // The eighth slot is last, so removing it and appending a placeholder
                        // simply clears it.
                        imagesEvidencia.RemoveAt(7);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the seventh evidence slot. Removal shifts the eighth slot up.
        /// </summary>
        void OnClickImg7(object sender, EventArgs e)
        {
            if (imagesEvidencia[6].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[6].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[6].internalId);

                        imagesEvidencia.RemoveAt(6);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the sixth evidence slot.
        /// </summary>
        void OnClickImg6(object sender, EventArgs e)
        {
            if (imagesEvidencia[5].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[5].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[5].internalId);

                        imagesEvidencia.RemoveAt(5);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the fifth evidence slot.
        /// </summary>
        void OnClickImg5(object sender, EventArgs e)
        {
            if (imagesEvidencia[4].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[4].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[4].internalId);

                        imagesEvidencia.RemoveAt(4);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the fourth evidence slot.
        /// </summary>
        void OnClickImg4(object sender, EventArgs e)
        {
            if (imagesEvidencia[3].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[3].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[3].internalId);

                        imagesEvidencia.RemoveAt(3);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the third evidence slot.
        /// </summary>
        void OnClickImg3(object sender, EventArgs e)
        {
            if (imagesEvidencia[2].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[2].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[2].internalId);

                        imagesEvidencia.RemoveAt(2);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the second evidence slot.
        /// </summary>
        void OnClickImg2(object sender, EventArgs e)
        {
            if (imagesEvidencia[1].hasImage == true)
            {
                SendConfirmation(message: "Eliminar imagen", title: "¿Estás seguro de eliminar esta imagen?", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[1].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[1].internalId);

                        // Later entries shift up. For example, with A, B and C filled, tapping the
                        // second slot gives A, C and then six placeholders, still 8 entries.
                        imagesEvidencia.RemoveAt(1);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });
            }
        }

        /// <summary>
        /// Same flow, for the first evidence slot, with the dialog's message and title in the
        /// opposite order from the other handlers.
        /// </summary>
        void OnClickImg1(object sender, EventArgs e)
        {
            if (imagesEvidencia[0].hasImage == true)
            {
                SendConfirmation(message: "¿Estás seguro de eliminar esta imagen?", title: "Eliminar imagen", okLabel: "OK", cancelLabel: "CANCELAR", confirmationAction: (ok) =>
                {
                    if (!ok) return;

                    if (imagesEvidencia[0].hasImage == true)
                    {
                        db.DeleteFotosByInternalId(imagesEvidencia[0].internalId);

                        imagesEvidencia.RemoveAt(0);
                        imagesEvidencia.Add(new ImageModel { image = BitmapFactory.DecodeResource(Activity.Resources, Android.Resource.Drawable.IcMenuGallery), hasImage = false });

                        ReassignImagesEvidencia();
                    }
                });

            }
        }

        //Evidencia de inspeccion
        private async void TakeAPicture(object sender, EventArgs eventArgs)
        {
            //ir a cámara
            try
            {
                // Works like TakePictureR for evidence: it caps at 8 filled slots, captures a
                // photo, stores it and fills the next free slot. The plugin has to be initialized
                // before use.
                await CrossMedia.Current.Initialize();

                // At 8 filled every slot is taken, and writing at the filled count would fall
                // outside the list.
                if (imagesEvidencia.Where(x => x.hasImage).Count() == 8)
                {
                    Toast.MakeText(Activity, "Ha alcanzado el número máximo de imágenes", ToastLength.Long).Show();
                    return;

                }

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    return;
                }

                var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    Directory = "Android/data/com.zalsanix.app.pelvevel/files/Pictures",
                    Name = $"{Guid.NewGuid()}.jpg",
                    PhotoSize = PhotoSize.Small,
                    DefaultCamera = CameraDevice.Rear,
                    CompressionQuality = 80
                });

                if (file == null)
                {
                    return;
                }

                MemoryStream ms = new MemoryStream();
                using (var fileStream = file.GetStream())
                    fileStream.CopyTo(ms);
                var stream = file.GetStream();
                byte[] result = ms.ToArray();

                Bitmap bitmap = BitmapFactory.DecodeStream(stream);
                stream.Dispose();

                if (bitmap != null)
                {
                    var id = System.Guid.NewGuid();

                    // Stored as type 1, the type InitUnitImages loads, with the same id as the
                    // slot so a tap can delete it. ReceptionId falls back to GetReception with the
                    // session's user when the field is null.
                    db.SaveFoto(new FotosModel
                    {
                        Tipofoto = 1,
                        Image = result,
                        VIN = vin,
                        internalId = id,
                        ReceptionId = (reception == null) ? GetReception(session.UserId).ReceptionID : reception.ReceptionID
                    });

                    // The check above keeps the filled count, and so this index, below 8.
                    imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = bitmap, hasImage = true, internalId = id };
                }

                ReassignImagesEvidencia();          
            }
            catch(Exception ex)
            {
                // Failures are logged only to the Android log, at Info level.
                Android.Util.Log.Info("TakePicture;InspectionActivity", ex.Message);
            }
        }

        /// <summary>
        /// Saves camera-result bytes as a removed component and fills the next free slot, while
        /// one of the three is free.
        /// </summary>
        public void CargaImagenesRemovidos(byte[] result, Bitmap bitmap)
        {
            if (bitmap != null && imagesRemovidos.Where(x => x.hasImage).Count() < 3)
            {
                var id = System.Guid.NewGuid();

                db.SaveRemovedComponent(new InspectionRemoveComponentsModel 
                {
                    Image = result,
                });

                // The check above keeps the filled count, and so this index, below 3.
                imagesRemovidos[imagesRemovidos.Where(x => x.hasImage).Count()] = new ImageModel { image = bitmap, hasImage = true, internalId = id };
            }

            ReassignImagesRemovidos();
        }

        /// <summary>
        /// Saves camera-result bytes as a type-1 evidence photo for this VIN and fills the next
        /// free slot while fewer than 8 are filled. Otherwise it only redraws.
        /// </summary>
        public void CargaImagenesEvidencia(byte[] result, Bitmap bitmap)
        {
            if (bitmap != null && imagesEvidencia.Where(x => x.hasImage).Count() < 8)
            {
                var id = System.Guid.NewGuid();

                // Uses the same record shape as TakeAPicture, so photos from both paths load and
                // delete the same way.
                db.SaveFoto(new FotosModel
                {
                    Tipofoto = 1,
                    Image = result,
                    VIN = vin,
                    internalId = id,
                    ReceptionId = (reception == null)? GetReception(session.UserId).ReceptionID : reception.ReceptionID
                });

                imagesEvidencia[imagesEvidencia.Where(x => x.hasImage).Count()] = new ImageModel { image = bitmap, hasImage = true, internalId = id };
            }

            ReassignImagesEvidencia();
        }
    }
}
