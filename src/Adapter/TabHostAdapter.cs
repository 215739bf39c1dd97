using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.Fragments;

namespace NavigationDrawer.Adapter
{
    /// <summary>
    /// Picks tabs, their fragments and their titles from the inspection type of the current
    /// reception and the logged-in user's role. Count, GetItem and GetPageTitleFormatted must list
    /// the same positions in the same order.
    /// </summary>
    public class TabHostAdapter : FragmentPagerAdapter
    {
        private Android.Support.V4.App.Fragment fragment;
        private ZalsanixItemDatabase db;
        private Reception reception;
        private Session session;
        private Context _context;

        /// <summary>
        /// The database is opened once here; the session and reception are loaded lazily and cached
        /// for the adapter's lifetime.
        /// </summary>
        public TabHostAdapter(Android.Support.V4.App.FragmentManager fm, Context context):base(fm)
        {
            db = new ZalsanixItemDatabase();
            _context = context;
        }

        /// <summary>
        /// The login is read once and reused; on failure the error is sent to App Center and null
        /// is returned, which makes callers throw inside their own catch blocks.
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
            catch (Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        /// <summary>
        /// The reception is looked up by the current VIN and cached, so a VIN change after the
        /// first call is not seen by this adapter.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try
            {
                if (reception == null)
                {
                    string vin = new Configuration().GetCurrentVin();
                    reception = db.GetReceptionByVin(vin, userId);
                }
                return reception;
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }



        /// <summary>
        /// The tab count per inspection type and role; every number here must match the highest
        /// position handled in GetItem plus one. Example: type 2 or 3 with role 6 gives 5 tabs,
        /// positions 0 to 4.
        /// </summary>
        public override int Count
        {
            get
            {
                try
                {
                    // Any failure reading the session or reception lands in the catch, which
                    // reports 0 tabs.
                    int tipoinspeccion = GetReception(GetSession().UserId).TypeOfInspection;
                    int tabCount;
                    switch (tipoinspeccion)
                    {
                        case 1:
                            //Recepción
                            if (GetSession().userRole == 5)
                            {
                                //Recibido
                                tabCount = 7;
                            }
                            else
                            {
                                //No existe para otros tipos de perfil
                                tabCount = 0;
                            }
                            break;
                        case 2:
                        case 3:
                            //Montaje y Desmontaje
                            switch (GetSession().userRole)
                            {
                                case 6:
                                    //Tecnico
                                    tabCount = 5;
                                    break;
                                case 9:
                                    //Operador
                                    tabCount = 3;
                                    break;
                                default:
                                    //No existe para otros tipos de perfil
                                    tabCount = 0;
                                    break;
                            }
                            break;
                        case 5:
                            //Proveedor
                            if (GetSession().userRole == 4)
                            {
                                //BomAdmin
                                tabCount = 7;
                            }
                            else
                            {
                                //No existe para otros tipos de perfil
                                tabCount = 0;
                            }
                            break;
                        case 7:
                            //Remediación Proveedor
                            if (GetSession().userRole == 8)
                            {
                                //Proveedor
                                tabCount = 6;
                            }
                            else
                            {
                                //No existe para otros tipos de perfil
                                tabCount = 0;
                            }
                            break;
                        // Frameless shows a single scanner tab only for role 11.
                        case 11:
                            //Frameless
                            if (GetSession().userRole == 11)
                            {
                                //UsuarioFrameless
                                tabCount = 1;
                            }
                            else
                            {
                                //No existe para otros tipos de perfil
                                tabCount = 0;
                            }
                            break;
                        // Destino CEDIS allows roles 6 and 8, and both get the same 6 tabs.
                        case 12:
                            //Destino CEDIS
                            switch (GetSession().userRole)
                            {
                                case 6:
                                    //Tecnico
                                    tabCount = 6;
                                    break;
                                case 8:
                                    //Proveedor
                                    tabCount = 6;
                                    break;
                                default:
                                    //No existe para otros tipos de perfil
                                    tabCount = 0;
                                    break;
                            }
                            break;
                        // Any other inspection type shows no tabs.
                        default:
                            tabCount = 0;
                            break;
                    }
                    return tabCount;
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Builds a new fragment for each position; the case order here defines the tab order and
        /// must stay aligned with the titles.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            try
            {
                // Unmatched positions leave the previous fragment in the field, so a mismatch with
                // Count returns a stale fragment instead of failing.
                switch (GetReception(GetSession().UserId).TypeOfInspection)
                {
                    case 1:
                        //Recepción
                        if (GetSession().userRole == 5)
                        {
                            //Recibido
                            switch (position)
                            {
                                case 0:
                                    fragment = new Tab_generales(); break; //Datos generales
                                case 1:
                                    fragment = new Scan_Fragment(); break; //Segunda posición es el QR o CodeBar
                                case 2:
                                    fragment = new ChecklistFragment(); break; //Tercera posición es el checklist
                                case 3:
                                    fragment = new Tab_damages(); break; //Cuarta posición son los daños
                                case 4:
                                    fragment = new Tab_tanques_fragment(); break; //Quinta posición son los tanques
                                case 5:
                                    fragment = new Tab_directorio_fragment(); break; //Sexta posición son los directorios
                                case 6:
                                    fragment = new Tab_firmas(); break; //Última posición es el envío y las firmas
                            }
                        }
                        else
                        {
                            //No existe para otros tipos de perfil
                            fragment = new Tab_generales();
                        }
                        break;
                    case 2:
                    case 3:
                        //Montaje y Desmontaje
                        switch (GetSession().userRole)
                        {
                            case 6:
                                //Tecnico
                                switch (position)
                                {
                                    case 0:
                                        fragment = new Tab_generales(); break; //Datos generales
                                    case 1:
                                        fragment = new ChecklistFragment(); break; //Segunda posición es el checklist
                                    case 2:
                                        fragment = new Tab_damages(); break; //Tercera posición son los daños
                                    case 3:
                                        fragment = new Tab_directorio_fragment(); break; //Cuarta posición son los directorios
                                    case 4:
                                        fragment = new Tab_firmas(); break; //Última posición es el envío y las firmas
                                }
                                // The technician gets the first checklist, while the operator
                                // below gets the second checklist and no damages tab.
                                break;
                            case 9:
                                //Operador
                                switch (position)
                                {
                                    case 0:
                                        fragment = new Tab_generales(); break; //Datos generales
                                    case 1:
                                        fragment = new Tab_checklist2_Fragment(); break; //Segunda posición es el checklist
                                    case 2:
                                        fragment = new Tab_firmas(); break; //Tercera posición son los firmas
                                }
                                break;
                            default:
                                //No existe para otros tipos de perfil
                                fragment = new Tab_generales();
                                break;
                        }
                        break;
                    // For a role other than 4 the fragment is not set, unlike the neighbouring
                    // cases, so the last built fragment is returned.
                    case 5:
                        //Proveedor
                        if (GetSession().userRole == 4)
                        {
                            //BomAdmin
                            switch (position)
                            {
                                case 0:
                                    fragment = new Tab_generales(); break; //Datos generales
                                case 1:
                                    fragment = new ChecklistFragment(); break; //Segunda posición es el checklist
                                case 2:
                                    fragment = new Tab_checklist2_Fragment(); break; //Tercera posición es el segundo checklist
                                case 3:
                                    fragment = new Tab_damages(); break; //Cuarta posición son los damages
                                case 4:
                                    fragment = new Tab_tanques_fragment(); break; //Quinta posición son los tanques
                                case 5:
                                    fragment = new Tab_directorio_fragment(); break; //Sexta posición son los directorios
                                case 6:
                                    fragment = new Tab_firmas(); break; //Última posición es el envío y las firmas
                            }
                        }
                        break;
                    case 7:
                        //Remediación Proveedor
                        if (GetSession().userRole == 8)
                        {
                            //Proveedor
                            switch (position)
                            {
                                case 0:
                                    fragment = new Tab_generales(); break; //Datos generales
                                case 1:
                                    fragment = new ChecklistFragment(); break; //Segunda posición es el checklist
                                case 2:
                                    fragment = new Tab_damages(); break; //Tercera posición son los daños
                                case 3:
                                    fragment = new Tab_tanques_fragment(); break; //Cuarta posición son los tanques
                                case 4:
                                    fragment = new Tab_directorio_fragment(); break; //Quinta posición son los directorios
                                case 5:
                                    fragment = new Tab_firmas(); break; //Última posición es el envío y las firmas
                            }
                        }
                        else
                        {
                            //No existe para otros tipos de perfil
                            fragment = new Tab_generales();
                        }
                        break;
                    // Only position 0 is filled, since Count gives at most one tab here.
                    case 11:
                        //Frameless
                        if (position == 0)
                        {
                            fragment = new Scan_Fragment(); //Solo existe el QR o CodeBar
                        }
                        break;
                    // The role is not checked here; Count already returns 0 for roles other than 6
                    // and 8.
                    case 12:
                        //Destino CEDIS
                        switch (position)
                        {
                            case 0:
                                fragment = new Tab_generales(); break; //Datos generales
                            case 1:
                                fragment = new ChecklistFragment(); break; //Segunda posición es el checklist
                            case 2:
                                fragment = new Tab_damages(); break; //Tercera posición son los daños
                            case 3:
                                fragment = new Tab_tanques_fragment(); break; //Cuarta posición son los tanques
                            case 4:
                                fragment = new Tab_directorio_fragment(); break; //Quinta posición son los directorios
                            case 5:
                                fragment = new Tab_firmas(); break; //Última posición es el envío y las firmas
                        }
                        break;
                    default:
                        fragment = new Tab_generales();
                        break;
                }
                return fragment;
            }
            catch (Exception e)
            {
                // On error the last built fragment, possibly null, is returned.
                Crashes.TrackError(e);
                return fragment;
            }
        }

        /// <summary>
        /// Gives the tab titles from string resources in the same order as GetItem; on error an
        /// empty title is returned.
        /// </summary>
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            try
            {
                string str = "";
                switch (GetReception(GetSession().UserId).TypeOfInspection)
                {
                    case 1:
                        //Recepción
                        if (GetSession().userRole == 5)
                        {
                            //Recibido
                            switch (position)
                            {
                                case 0:
                                    str = _context.Resources.GetString(Resource.String.generales); break; //Datos generales
                                case 1:
                                    str = _context.Resources.GetString(Resource.String.scanner); break; //Segunda posición es el QR o CodeBar
                                case 2:
                                    str = _context.Resources.GetString(Resource.String.checklist); break; //Tercera posición es el checklist
                                case 3:
                                    str = _context.Resources.GetString(Resource.String.damage); break; //Cuarta posición son los daños
                                case 4:
                                    str = _context.Resources.GetString(Resource.String.tanque); break; //Quinta posición son los tanques
                                case 5:
                                    str = _context.Resources.GetString(Resource.String.directorio); break; //Sexta posición son los directorios
                                case 6:
                                    str = _context.Resources.GetString(Resource.String.firmas); break; //Última posición es el envío y las firmas
                            }
                        }
                        else
                        {
                            //No existe para otros tipos de perfil
                            str = _context.Resources.GetString(Resource.String.generales);
                        }
                        break;
                    case 2:
                    case 3:
                        //Montaje y Desmontaje
                        switch (GetSession().userRole)
                        {
                            case 6:
                                //Tecnico
                                switch (position)
                                {
                                    case 0:
                                        str = _context.Resources.GetString(Resource.String.generales); break; //Datos generales
                                    case 1:
                                        str = _context.Resources.GetString(Resource.String.checklist); break; //Segunda posición es el checklist
                                    case 2:
                                        str = _context.Resources.GetString(Resource.String.damage); break; //Tercera posición son los daños
                                    case 3:
                                        str = _context.Resources.GetString(Resource.String.directorio); break; //Cuarta posición son los directorios
                                    case 4:
                                        str = _context.Resources.GetString(Resource.String.firmas); break; //Última posición es el envío y las firmas
                                }
                                break;
                            case 9:
                                //Operador
                                switch (position)
                                {
                                    case 0:
                                        str = _context.Resources.GetString(Resource.String.generales); break; //Datos generales
                                    case 1:
                                        str = _context.Resources.GetString(Resource.String.checklist2); break; //Segunda posición es el checklist
                                    case 2:
                                        str = _context.Resources.GetString(Resource.String.firmas); break; //Tercera posición son los firmas
                                }
                                break;
                            default:
                                //No existe para otros tipos de perfil
                                str = _context.Resources.GetString(Resource.String.generales);
                                break;
                        }
                        break;
                    case 5:
                        //Proveedor
                        if (GetSession().userRole == 4)
                        {
                            //BomAdmin
                            switch (position)
                            {
                                case 0:
                                    str = _context.Resources.GetString(Resource.String.generales); break; //Datos generales
                                case 1:
                                    str = _context.Resources.GetString(Resource.String.checklist); break; //Segunda posición es el checklist
                                case 2:
                                    str = _context.Resources.GetString(Resource.String.checklist2); break; //Tercera posición es el segundo checklist
                                case 3:
                                    str = _context.Resources.GetString(Resource.String.damage); break; //Cuarta posición son los damages
                                case 4:
                                    str = _context.Resources.GetString(Resource.String.tanque); break; //Quinta posición son los tanques
                                case 5:
                                    str = _context.Resources.GetString(Resource.String.directorio); break; //Sexta posición son los directorios
                                case 6:
                                    str = _context.Resources.GetString(Resource.String.firmas); break; //Última posición es el envío y las firmas
                            }
                        }
                        else
                        {
                            //No existe para otros tipos de perfil
                            str = _context.Resources.GetString(Resource.String.generales);
                        }
                        break;
                    case 7:
                        //Remediación Proveedor
                        if (GetSession().userRole == 8)
                        {
                            //Proveedor
                            switch (position)
                            {
                                case 0:
                                    str = _context.Resources.GetString(Resource.String.generales); break; //Datos generales
                                case 1:
                                    str = _context.Resources.GetString(Resource.String.checklist); break; //Segunda posición es el checklist
                                case 2:
                                    str = _context.Resources.GetString(Resource.String.damage); break; //Tercera posición son los daños
                                case 3:
                                    str = _context.Resources.GetString(Resource.String.tanque); break; //Cuarta posición son los tanques
                                case 4:
                                    str = _context.Resources.GetString(Resource.String.directorio); break; //Quinta posición son los directorios
                                case 5:
                                    str = _context.Resources.GetString(Resource.String.firmas); break; //Última posición es el envío y las firmas
                            }
                        }
                        else
                        {
                            //No existe para otros tipos de perfil
                            str = _context.Resources.GetString(Resource.String.generales);
                        }
                        break;
                    // Every position gets the scanner title, which matches the single tab that
                    // Count allows.
                    case 11:
                        //Frameless
                        str = _context.Resources.GetString(Resource.String.scanner);
                        break;
                    case 12:
                        //Destino CEDIS
                        switch (position)
                        {
                            case 0:
                                str = _context.Resources.GetString(Resource.String.generales); break; //Datos generales
                            case 1:
                                str = _context.Resources.GetString(Resource.String.checklist); break; //Segunda posición es el checklist
                            case 2:
                                str = _context.Resources.GetString(Resource.String.damage); break; //Tercera posición son los daños
                            case 3:
                                str = _context.Resources.GetString(Resource.String.tanque); break; //Cuarta posición son los tanques
                            case 4:
                                str = _context.Resources.GetString(Resource.String.directorio); break; //Quinta posición son los directorios
                            case 5:
                                str = _context.Resources.GetString(Resource.String.firmas); break; //Última posición es el envío y las firmas
                        }
                        break;
                    default:
                        str = _context.Resources.GetString(Resource.String.generales);
                        break;
                }
                return new Java.Lang.String(str);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                return new Java.Lang.String(string.Empty);
            }
        }
    }
}
