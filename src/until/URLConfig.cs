/*
 * Builds every service endpoint as a static string by joining BaseConfig.apiIP with a service name
 * and an operation name. Static field initializers run once, when URLConfig is first used.
 * Changing BaseConfig.apiIP after that point leaves these strings on the old base, so the base
 * must be set first. The fields are public and not readonly, so any caller can overwrite one.
 * Operation names follow a shared set (getByPage, addNew, editObj, delByID, getByID), but several
 * services expose only part of it.
 */
namespace until
{
    public class URLConfig
    {


        /// <summary>
        /// LibBusUserService has the full shared set plus getByInfo.
        /// </summary>
        public static string LibBusUserService_getByPage = BaseConfig.apiIP + "/LibBusUserService/getByPage";

        public static string LibBusUserService_addNew = BaseConfig.apiIP + "/LibBusUserService/addNew";

        public static string LibBusUserService_editObj = BaseConfig.apiIP + "/LibBusUserService/editObj";

        public static string LibBusUserService_delByID = BaseConfig.apiIP + "/LibBusUserService/delByID";

        public static string LibBusUserService_getByID = BaseConfig.apiIP + "/LibBusUserService/getByID";


        public static string LibBusUserService_getByInfo = BaseConfig.apiIP + "/LibBusUserService/getByInfo";



        /// <summary>
        /// Endpoints for shelves, the LibBusBookSelf model.
        /// </summary>
        public static string LibBusBookSelfService_getByPage = BaseConfig.apiIP + "/LibBusBookSelfService/getByPage";

        public static string LibBusBookSelfService_addNew = BaseConfig.apiIP + "/LibBusBookSelfService/addNew";

        public static string LibBusBookSelfService_editObj = BaseConfig.apiIP + "/LibBusBookSelfService/editObj";

        public static string LibBusBookSelfService_delByID = BaseConfig.apiIP + "/LibBusBookSelfService/delByID";

        public static string LibBusBookSelfService_getByID = BaseConfig.apiIP + "/LibBusBookSelfService/getByID";

        /// <summary>
        /// Besides the shared set, this service has a lookup by member id.
        /// </summary>
        public static string LibBusBookSelfService_getByMemberID = BaseConfig.apiIP + "/LibBusBookSelfService/getByMemberID";



        /// <summary>
        /// Applications have no edit or delete entries. PassByID and NoPassByID sit in their place.
        /// </summary>
        public static string LibSysApplyService_getByPage = BaseConfig.apiIP + "/LibSysApplyService/getByPage";

        public static string LibSysApplyService_addNew = BaseConfig.apiIP + "/LibSysApplyService/addNew";

        public static string LibSysApplyService_PassByID = BaseConfig.apiIP + "/LibSysApplyService/PassByID";

        public static string LibSysApplyService_NoPassByID = BaseConfig.apiIP + "/LibSysApplyService/NoPassByID";

        public static string LibSysApplyService_getByID = BaseConfig.apiIP + "/LibSysApplyService/getByID";


        /// <summary>
        /// Logs have only paged and by-id reads, with no add, edit or delete endpoint.
        /// </summary>
        public static string LibSysLogService_getByPage = BaseConfig.apiIP + "/LibSysLogService/getByPage";

        public static string LibSysLogService_getByID = BaseConfig.apiIP + "/LibSysLogService/getByID";


        /// <summary>
        /// LibSysLevelService has the five shared operations and nothing more.
        /// </summary>
        public static string LibSysLevelService_getByPage = BaseConfig.apiIP + "/LibSysLevelService/getByPage";

        public static string LibSysLevelService_addNew = BaseConfig.apiIP + "/LibSysLevelService/addNew";

        public static string LibSysLevelService_editObj = BaseConfig.apiIP + "/LibSysLevelService/editObj";

        public static string LibSysLevelService_delByID = BaseConfig.apiIP + "/LibSysLevelService/delByID";

        public static string LibSysLevelService_getByID = BaseConfig.apiIP + "/LibSysLevelService/getByID";


        public static string LibSysMemberService_getByPage = BaseConfig.apiIP + "/LibSysMemberService/getByPage";

        public static string LibSysMemberService_addNew = BaseConfig.apiIP + "/LibSysMemberService/addNew";

        public static string LibSysMemberService_editObj = BaseConfig.apiIP + "/LibSysMemberService/editObj";

        public static string LibSysMemberService_delByID = BaseConfig.apiIP + "/LibSysMemberService/delByID";

        public static string LibSysMemberService_getByID = BaseConfig.apiIP + "/LibSysMemberService/getByID";

        /// <summary>
        /// A lookup by login name and password, plus a changePass entry outside the shared set.
        /// </summary>
        public static string LibSysMemberService_getByLoginNamePass = BaseConfig.apiIP + "/LibSysMemberService/getByLoginNamePass";
        public static string LibSysMemberService_changePass = BaseConfig.apiIP + "/LibSysMemberService/changePass";


        public static string LibSysAdminService_getByPage = BaseConfig.apiIP + "/LibSysAdminService/getByPage";

        public static string LibSysAdminService_addNew = BaseConfig.apiIP + "/LibSysAdminService/addNew";

        public static string LibSysAdminService_editObj = BaseConfig.apiIP + "/LibSysAdminService/editObj";

        public static string LibSysAdminService_changePass = BaseConfig.apiIP + "/LibSysAdminService/changePass";

        public static string LibSysAdminService_delByID = BaseConfig.apiIP + "/LibSysAdminService/delByID";

        public static string LibSysAdminService_getByID = BaseConfig.apiIP + "/LibSysAdminService/getByID";

        /// <summary>
        /// The admin service repeats the member pattern: the shared set, changePass and a login
        /// lookup.
        /// </summary>
        public static string LibSysAdminService_getByLoginNamePass = BaseConfig.apiIP + "/LibSysAdminService/getByLoginNamePass";


        /// <summary>
        /// Endpoints for places, the LibBusPlace model.
        /// </summary>
        public static string LibBusPlaceService_getByPage = BaseConfig.apiIP + "/LibBusPlaceService/getByPage";

        public static string LibBusPlaceService_addNew = BaseConfig.apiIP + "/LibBusPlaceService/addNew";

        public static string LibBusPlaceService_editObj = BaseConfig.apiIP + "/LibBusPlaceService/editObj";

        public static string LibBusPlaceService_delByID = BaseConfig.apiIP + "/LibBusPlaceService/delByID";

        public static string LibBusPlaceService_getByID = BaseConfig.apiIP + "/LibBusPlaceService/getByID";
        /// <summary>
        /// Like LibBusBookSelfService, places add a lookup by member id.
        /// </summary>
        public static string LibBusPlaceService_getByMemberID = BaseConfig.apiIP + "/LibBusPlaceService/getByMemberID";


        /// <summary>
        /// Its service segment starts in lower case, unlike the others. Keep that spelling when
        /// editing.
        /// </summary>
        public static string BookSearch_getByISBN = BaseConfig.apiIP + "/bookSearch/getByISBN";

        public static string LibBusBookService_getByPage = BaseConfig.apiIP + "/LibBusBookService/getByPage";

        /// <summary>
        /// A second paged query beside getByPage, under its own path.
        /// </summary>
        public static string LibBusBookService_getWarnByPage = BaseConfig.apiIP + "/LibBusBookService/getWarnByPage";

        public static string LibBusBookService_addNew = BaseConfig.apiIP + "/LibBusBookService/addNew";

        public static string LibBusBookService_editObj = BaseConfig.apiIP + "/LibBusBookService/editObj";

        public static string LibBusBookService_delByID = BaseConfig.apiIP + "/LibBusBookService/delByID";

        public static string LibBusBookService_getByID = BaseConfig.apiIP + "/LibBusBookService/getByID";
        /// <summary>
        /// Book lookup that takes an ISBN and a title.
        /// </summary>
        public static string LibBusBookService_getByISBNTitle = BaseConfig.apiIP + "/LibBusBookService/getByISBNTitle";
        
        /// <summary>
        /// Lookup by ISBN alone, next to the ISBN-and-title lookup above.
        /// </summary>
        public static string LibBusBookService_getByISBN = BaseConfig.apiIP + "/LibBusBookService/getByISBN";



        /// <summary>
        /// Borrowing has add and two paged queries, getByPage and getReturnPage, but no edit,
        /// delete or by-id entry.
        /// </summary>
        public static string LibBusBorrowService_addNew = BaseConfig.apiIP + "/LibBusBorrowService/addNew";

        public static string LibBusBorrowService_getByPage = BaseConfig.apiIP + "/LibBusBorrowService/getByPage";

        public static string LibBusBorrowService_getReturnPage = BaseConfig.apiIP + "/LibBusBorrowService/getReturnPage";


        /// <summary>
        /// Returns expose only add and a paged listing.
        /// </summary>
        public static string LibBusReturnService_addNew = BaseConfig.apiIP + "/LibBusReturnService/addNew";

        public static string LibBusReturnService_getByPage = BaseConfig.apiIP + "/LibBusReturnService/getByPage";


    }
}
