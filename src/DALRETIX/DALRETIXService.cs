/*
 * Forwards calls to a remote SOAP web service and hands back the deserialized replies. Each
 * operation packs its arguments into an object array in declaration order and passes it to the
 * base SoapHttpClientProtocol, which builds a document/literal request, posts it to Url and
 * returns the response parts as an object array for the wrapper to cast. Every operation has three
 * forms: a blocking call, a Begin method that starts the same request and returns an IAsyncResult,
 * and an End method that collects the outcome. Operations with a ref LockInfo (or ref String_ex)
 * send the caller's value and then overwrite the caller's variable with the value the server sends
 * back. Apart from Url and the settings inherited from the base class, the proxy keeps no state
 * between calls.
 */
namespace BarCode.DALRETIX {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these thin wrappers instead of into them.
    /// WebServiceBinding gives the binding name and XML namespace that the requests are built
    /// against, and it must match what the service publishes.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DALRETIXServiceSoap", Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public class DALRETIXService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The constructor only sets the endpoint. Timeout, credentials, proxy and cookie settings
        /// keep the base class defaults, so code that needs other values sets those properties on
        /// the instance before its first call.
        /// </summary>
        public DALRETIXService() {
            // This is only the starting address. Assigning Url on an instance later sends every
            // following call from that instance, synchronous or asynchronous, to the new address.
            this.Url = "http://server.example/RAP/DALRETIXService.asmx";
        }

        /// <summary>
        /// SoapDocumentMethod supplies the SOAPAction header and the request and response
        /// namespaces. Literal use with Wrapped style puts the arguments as child elements of a
        /// wrapper element named after the operation, and the C# parameter names become the element
        /// names. Renaming a parameter on any method below therefore changes the XML the server
        /// receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getServerStatus", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getServerStatus() {
            // The name passed to Invoke must equal this method's own name, because the base class
            // finds the SOAP attribute through it. The empty array matches the operation's zero
            // parameters.
            object[] results = this.Invoke("getServerStatus", new object[0]);
            // Invoke puts the return value at index 0, followed by any out or ref values. A SOAP
            // fault is raised as a SoapException from Invoke, so this cast runs only on a normal
            // reply.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking. The callback, if one is given, runs when the
        /// reply arrives, and asyncState travels on the IAsyncResult so the callback can recover
        /// its context. The string result is obtained only through EndgetServerStatus.
        /// </summary>
        public System.IAsyncResult BegingetServerStatus(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getServerStatus", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Waits for the request begun by BegingetServerStatus if it has not finished yet. A SOAP
        /// fault from that request is thrown here rather than from the Begin call.
        /// </summary>
        public string EndgetServerStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Sends the AuthInfo as the single argument, serialized as an element named Auth. The
        /// reply is returned as the raw string the server sends, and nothing here parses or checks
        /// its format.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getCurrentTimeStamp", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getCurrentTimeStamp(AuthInfo Auth) {
            object[] results = this.Invoke("getCurrentTimeStamp", new object[] {
                        Auth});
            return ((string)(results[0]));
        }

        /// <summary>
        /// The asynchronous form takes the same AuthInfo. The array must hold the arguments in the
        /// same order as the synchronous method's parameters, since the serializer maps them by
        /// position.
        /// </summary>
        public System.IAsyncResult BegingetCurrentTimeStamp(AuthInfo Auth, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCurrentTimeStamp", new object[] {
                        Auth}, callback, asyncState);
        }

        /// <summary>
        /// Returns the same string the blocking getCurrentTimeStamp would have returned, taken from
        /// index 0 of the completed call.
        /// </summary>
        public string EndgetCurrentTimeStamp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getOpenPhysicalInventorySummary" +
            "", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PhysicalInventorySummary[] getOpenPhysicalInventorySummary(AuthInfo Auth) {
            // The first result is cast as a whole to the array type, so callers get the
            // deserialized array directly rather than a wrapper object.
            object[] results = this.Invoke("getOpenPhysicalInventorySummary", new object[] {
                        Auth});
            return ((PhysicalInventorySummary[])(results[0]));
        }

        /// <summary>
        /// Starts the summary request asynchronously with the same single Auth argument.
        /// </summary>
        public System.IAsyncResult BegingetOpenPhysicalInventorySummary(AuthInfo Auth, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOpenPhysicalInventorySummary", new object[] {
                        Auth}, callback, asyncState);
        }

        /// <summary>
        /// Completes the request begun by BegingetOpenPhysicalInventorySummary and returns the
        /// deserialized array.
        /// </summary>
        public PhysicalInventorySummary[] EndgetOpenPhysicalInventorySummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PhysicalInventorySummary[])(results[0]));
        }

        /// <summary>
        /// Uploads an array of counts in one request. The operation declares no return value, so
        /// the wrapper has nothing to read back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/setPhysicalInventoryCounts", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setPhysicalInventoryCounts(AuthInfo Auth, PhysicalInventoryCount[] Counts) {
            // The result of Invoke is discarded. Success means only that no exception was thrown;
            // the proxy gets no confirmation value from the server.
            this.Invoke("setPhysicalInventoryCounts", new object[] {
                        Auth,
                        Counts});
        }

        /// <summary>
        /// Auth and Counts are packed in the same order as in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginsetPhysicalInventoryCounts(AuthInfo Auth, PhysicalInventoryCount[] Counts, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setPhysicalInventoryCounts", new object[] {
                        Auth,
                        Counts}, callback, asyncState);
        }

        /// <summary>
        /// Returns nothing, but it is still the only point where a fault from the upload surfaces,
        /// because EndInvoke raises it.
        /// </summary>
        public void EndsetPhysicalInventoryCounts(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Takes a plain int, unlike the wrapper types most operations use. The value travels as an
        /// element named i, and the reply string is returned unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/testWS", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string testWS(int i) {
            // The int is boxed into the argument array, and the serializer writes it as an integer
            // element.
            object[] results = this.Invoke("testWS", new object[] {
                        i});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous counterpart of testWS with the same single int argument.
        /// </summary>
        public System.IAsyncResult BegintestWS(int i, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("testWS", new object[] {
                        i}, callback, asyncState);
        }

        /// <summary>
        /// Collects the string reply of a BegintestWS call.
        /// </summary>
        public string EndtestWS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// sVendor and sItem are plain strings sent as elements of those names. The proxy passes
        /// them on without any check, so any filtering behaviour belongs to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getPONumberList", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PONumberList getPONumberList(AuthInfo Auth, string sVendor, string sItem) {
            // The argument order Auth, sVendor, sItem must match the parameter order, since the
            // serializer pairs array slots with parameters by position.
            object[] results = this.Invoke("getPONumberList", new object[] {
                        Auth,
                        sVendor,
                        sItem});
            return ((PONumberList)(results[0]));
        }

        /// <summary>
        /// Same three arguments as the blocking call, followed by the callback and state.
        /// </summary>
        public System.IAsyncResult BegingetPONumberList(AuthInfo Auth, string sVendor, string sItem, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPONumberList", new object[] {
                        Auth,
                        sVendor,
                        sItem}, callback, asyncState);
        }

        /// <summary>
        /// Returns the PONumberList from index 0 of the completed call.
        /// </summary>
        public PONumberList EndgetPONumberList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PONumberList)(results[0]));
        }

        /// <summary>
        /// Takes the order as an eaCodeType. PostPOReceipt takes its POID as an Int_ex, so callers
        /// pass different identifier types to different order operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getPOData", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POData getPOData(AuthInfo Auth, eaCodeType POID) {
            // Two arguments, Auth then POID, in parameter order.
            object[] results = this.Invoke("getPOData", new object[] {
                        Auth,
                        POID});
            return ((POData)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of getPOData with the same two arguments.
        /// </summary>
        public System.IAsyncResult BegingetPOData(AuthInfo Auth, eaCodeType POID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPOData", new object[] {
                        Auth,
                        POID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the POData cast from index 0 of the finished call.
        /// </summary>
        public POData EndgetPOData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POData)(results[0]));
        }

        /// <summary>
        /// Both the order and the item are passed as eaCodeType values. The reply is a single
        /// POLineItemsDataDetailed object, not an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getPOItemsDetails", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POLineItemsDataDetailed getPOItemsDetails(AuthInfo Auth, eaCodeType POID, eaCodeType Item) {
            // Auth, POID, Item are packed in declaration order for the wrapped request.
            object[] results = this.Invoke("getPOItemsDetails", new object[] {
                        Auth,
                        POID,
                        Item});
            return ((POLineItemsDataDetailed)(results[0]));
        }

        /// <summary>
        /// Starts the detail request asynchronously with the same three arguments.
        /// </summary>
        public System.IAsyncResult BegingetPOItemsDetails(AuthInfo Auth, eaCodeType POID, eaCodeType Item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPOItemsDetails", new object[] {
                        Auth,
                        POID,
                        Item}, callback, asyncState);
        }

        /// <summary>
        /// Completes the detail request and returns its single result.
        /// </summary>
        public POLineItemsDataDetailed EndgetPOItemsDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((POLineItemsDataDetailed)(results[0]));
        }

        /// <summary>
        /// Sends oLockInfo as the last request argument. Because the parameter is ref, the server's
        /// reply also carries a LockInfo value back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/SavePOReceiptDetail", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public POReceiptStatus SavePOReceiptDetail(AuthInfo Auth, eaCodeType POID, eaCodeType Item, Int_ex Quantity, String_ex Serial, ref LockInfo oLockInfo) {
            // The LockInfo sits last in the argument array, matching its position in the parameter
            // list, so the element order in the request stays the same as the declaration.
            object[] results = this.Invoke("SavePOReceiptDetail", new object[] {
                        Auth,
                        POID,
                        Item,
                        Quantity,
                        Serial,
                        oLockInfo});
            // Overwrites the caller's variable with the server's LockInfo from index 1, after the
            // return value at index 0. If Invoke throws, this line never runs and the caller keeps
            // the LockInfo it sent.
            oLockInfo = ((LockInfo)(results[1]));
            return ((POReceiptStatus)(results[0]));
        }

        /// <summary>
        /// The Begin form cannot take a ref parameter, so the LockInfo goes in by value here. The
        /// updated copy comes back only through the out parameter of EndSavePOReceiptDetail.
        /// </summary>
        public System.IAsyncResult BeginSavePOReceiptDetail(AuthInfo Auth, eaCodeType POID, eaCodeType Item, Int_ex Quantity, String_ex Serial, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SavePOReceiptDetail", new object[] {
                        Auth,
                        POID,
                        Item,
                        Quantity,
                        Serial,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Uses the same layout as the blocking call: POReceiptStatus at index 0 and the returned
        /// LockInfo at index 1. The caller must store the out value itself if it wants to send the
        /// updated lock on a later call.
        /// </summary>
        public POReceiptStatus EndSavePOReceiptDetail(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[1]));
            return ((POReceiptStatus)(results[0]));
        }

        /// <summary>
        /// Takes ItemID as a plain int where most operations use wrapper types. Its void return
        /// changes where the LockInfo appears in the result array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/ClearPOReceiptDetail", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearPOReceiptDetail(AuthInfo Auth, eaCodeType POID, int ItemID, ref LockInfo oLockInfo) {
            // Four arguments with the LockInfo last, the same way SavePOReceiptDetail sends it.
            object[] results = this.Invoke("ClearPOReceiptDetail", new object[] {
                        Auth,
                        POID,
                        ItemID,
                        oLockInfo});
            // With no return value, the ref LockInfo is the first and only result, so it is read
            // from index 0 and not index 1. Copying the index layout of a value-returning method
            // here would cast the wrong slot.
            oLockInfo = ((LockInfo)(results[0]));
        }

        /// <summary>
        /// The LockInfo is passed by value, and EndClearPOReceiptDetail hands back the server's
        /// copy.
        /// </summary>
        public System.IAsyncResult BeginClearPOReceiptDetail(AuthInfo Auth, eaCodeType POID, int ItemID, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearPOReceiptDetail", new object[] {
                        Auth,
                        POID,
                        ItemID,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Reads the LockInfo from index 0, as the blocking form does, because the operation
        /// returns nothing.
        /// </summary>
        public void EndClearPOReceiptDetail(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[0]));
        }

        /// <summary>
        /// Here POID is an Int_ex, not the eaCodeType used by getPOData and getPOItemsDetails. The
        /// reply is a String_ex plus the returned LockInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/PostPOReceipt", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public String_ex PostPOReceipt(AuthInfo Auth, Int_ex POID, ref LockInfo oLockInfo) {
            // Sends the lock last, after Auth and POID.
            object[] results = this.Invoke("PostPOReceipt", new object[] {
                        Auth,
                        POID,
                        oLockInfo});
            // The return value takes index 0, so the LockInfo is at index 1. It replaces the
            // caller's variable only when the call succeeds.
            oLockInfo = ((LockInfo)(results[1]));
            // The String_ex return value is cast from index 0.
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginPostPOReceipt(AuthInfo Auth, Int_ex POID, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostPOReceipt", new object[] {
                        Auth,
                        POID,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Completes PostPOReceipt and returns the same two values the blocking call yields,
        /// splitting them across the return value and the out parameter.
        /// </summary>
        public String_ex EndPostPOReceipt(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[1]));
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Takes a single customer string besides Auth, and the proxy does not check it before
        /// sending.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getSONumberList", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SONumberList getSONumberList(AuthInfo Auth, string sCustomer) {
            // Auth and sCustomer, in parameter order.
            object[] results = this.Invoke("getSONumberList", new object[] {
                        Auth,
                        sCustomer});
            return ((SONumberList)(results[0]));
        }

        /// <summary>
        /// Starts the list request asynchronously.
        /// </summary>
        public System.IAsyncResult BegingetSONumberList(AuthInfo Auth, string sCustomer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSONumberList", new object[] {
                        Auth,
                        sCustomer}, callback, asyncState);
        }

        /// <summary>
        /// Returns the SONumberList from index 0.
        /// </summary>
        public SONumberList EndgetSONumberList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SONumberList)(results[0]));
        }

        /// <summary>
        /// Sends the string sSONumber and returns an eaCodeType. That is the type getSOData,
        /// getSOLineItemsDetailData, SOSuggestNext and SaveSOScan take as SOID, so the result can
        /// feed those calls directly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getSOID", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eaCodeType getSOID(AuthInfo Auth, string sSONumber) {
            // Two arguments, Auth then sSONumber.
            object[] results = this.Invoke("getSOID", new object[] {
                        Auth,
                        sSONumber});
            return ((eaCodeType)(results[0]));
        }

        /// <summary>
        /// Asynchronous counterpart with the same string argument.
        /// </summary>
        public System.IAsyncResult BegingetSOID(AuthInfo Auth, string sSONumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSOID", new object[] {
                        Auth,
                        sSONumber}, callback, asyncState);
        }

        /// <summary>
        /// Returns the eaCodeType reply of the finished call.
        /// </summary>
        public eaCodeType EndgetSOID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eaCodeType)(results[0]));
        }

        /// <summary>
        /// Takes warehouse and bin as eaCodeType values and returns a WarehouseAndBin. SaveSOScan
        /// takes WarehouseID and BinID as Int_ex, so the lookup result has to be converted by the
        /// caller before those calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getWarehouseIDAndBinID", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WarehouseAndBin getWarehouseIDAndBinID(AuthInfo Auth, eaCodeType Warehouse, eaCodeType Bin) {
            // Auth, Warehouse, Bin, in that order.
            object[] results = this.Invoke("getWarehouseIDAndBinID", new object[] {
                        Auth,
                        Warehouse,
                        Bin});
            return ((WarehouseAndBin)(results[0]));
        }

        /// <summary>
        /// Starts the warehouse and bin lookup asynchronously.
        /// </summary>
        public System.IAsyncResult BegingetWarehouseIDAndBinID(AuthInfo Auth, eaCodeType Warehouse, eaCodeType Bin, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getWarehouseIDAndBinID", new object[] {
                        Auth,
                        Warehouse,
                        Bin}, callback, asyncState);
        }

        /// <summary>
        /// Returns the WarehouseAndBin cast from index 0.
        /// </summary>
        public WarehouseAndBin EndgetWarehouseIDAndBinID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WarehouseAndBin)(results[0]));
        }

        /// <summary>
        /// Takes the eaCodeType SOID, the same type getSOID returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getSOData", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOData getSOData(AuthInfo Auth, eaCodeType SOID) {
            // Auth then SOID.
            object[] results = this.Invoke("getSOData", new object[] {
                        Auth,
                        SOID});
            return ((SOData)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of getSOData.
        /// </summary>
        public System.IAsyncResult BegingetSOData(AuthInfo Auth, eaCodeType SOID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSOData", new object[] {
                        Auth,
                        SOID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the SOData from the completed call.
        /// </summary>
        public SOData EndgetSOData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SOData)(results[0]));
        }

        /// <summary>
        /// Like getPOItemsDetails, it takes an order and an item, both as eaCodeType, and returns a
        /// single detail object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getSOLineItemsDetailData", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOLineItemsDetailData getSOLineItemsDetailData(AuthInfo Auth, eaCodeType SOID, eaCodeType Item) {
            // Three arguments, in declaration order.
            object[] results = this.Invoke("getSOLineItemsDetailData", new object[] {
                        Auth,
                        SOID,
                        Item});
            return ((SOLineItemsDetailData)(results[0]));
        }

        /// <summary>
        /// Starts the detail request asynchronously.
        /// </summary>
        public System.IAsyncResult BegingetSOLineItemsDetailData(AuthInfo Auth, eaCodeType SOID, eaCodeType Item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSOLineItemsDetailData", new object[] {
                        Auth,
                        SOID,
                        Item}, callback, asyncState);
        }

        /// <summary>
        /// Returns the SOLineItemsDetailData from index 0.
        /// </summary>
        public SOLineItemsDetailData EndgetSOLineItemsDetailData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SOLineItemsDetailData)(results[0]));
        }

        /// <summary>
        /// Takes SOQID as an Int_ex. The void return means the returned LockInfo is the only
        /// result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/ClearSOScan", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearSOScan(AuthInfo Auth, Int_ex SOQID, ref LockInfo oLockInfo) {
            // Sends the lock last, after Auth and SOQID.
            object[] results = this.Invoke("ClearSOScan", new object[] {
                        Auth,
                        SOQID,
                        oLockInfo});
            // The LockInfo is read from index 0 because there is no return value ahead of it.
            oLockInfo = ((LockInfo)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginClearSOScan(AuthInfo Auth, Int_ex SOQID, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearSOScan", new object[] {
                        Auth,
                        SOQID,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Returns the server's LockInfo from index 0 through the out parameter.
        /// </summary>
        public void EndClearSOScan(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[0]));
        }

        /// <summary>
        /// Sends eight arguments. The SO identifier is an eaCodeType, while warehouse, bin and
        /// quantity are Int_ex and item and serial are String_ex. The ref LockInfo comes back
        /// beside the SOScanResults return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/SaveSOScan", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOScanResults SaveSOScan(AuthInfo Auth, eaCodeType SOID, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, ref LockInfo oLockInfo) {
            // The array order must stay exactly as the parameter list, with the LockInfo in the
            // last slot; swapping two Int_ex arguments such as WarehouseID and BinID would still
            // compile but would send each value under the other's element.
            object[] results = this.Invoke("SaveSOScan", new object[] {
                        Auth,
                        SOID,
                        WarehouseID,
                        BinID,
                        Item,
                        Quantity,
                        SerialNumber,
                        oLockInfo});
            // The LockInfo comes from index 1, after the return value, and replaces the caller's
            // copy only on success.
            oLockInfo = ((LockInfo)(results[1]));
            // The SOScanResults return value is at index 0.
            return ((SOScanResults)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with all eight request values and the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginSaveSOScan(AuthInfo Auth, eaCodeType SOID, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveSOScan", new object[] {
                        Auth,
                        SOID,
                        WarehouseID,
                        BinID,
                        Item,
                        Quantity,
                        SerialNumber,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Same layout as SaveSOScan: results at 0 and LockInfo at 1, with the latter returned
        /// through the out parameter.
        /// </summary>
        public SOScanResults EndSaveSOScan(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[1]));
            return ((SOScanResults)(results[0]));
        }

        /// <summary>
        /// Sends only Auth and the order, and returns the reply as a String_ex rather than a
        /// structured object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/SOSuggestNext", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public String_ex SOSuggestNext(AuthInfo Auth, eaCodeType SOID) {
            // Auth then SOID.
            object[] results = this.Invoke("SOSuggestNext", new object[] {
                        Auth,
                        SOID});
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of SOSuggestNext.
        /// </summary>
        public System.IAsyncResult BeginSOSuggestNext(AuthInfo Auth, eaCodeType SOID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SOSuggestNext", new object[] {
                        Auth,
                        SOID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the String_ex from index 0.
        /// </summary>
        public String_ex EndSOSuggestNext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Unlike SaveSOScan, this call takes WarehouseID and BinID as eaCodeType values, and it
        /// returns a SOSuggestedItem.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/SOSuggestNextItem", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SOSuggestedItem SOSuggestNextItem(AuthInfo Auth, eaCodeType SOID, eaCodeType WarehouseID, eaCodeType BinID) {
            // Four arguments, in parameter order.
            object[] results = this.Invoke("SOSuggestNextItem", new object[] {
                        Auth,
                        SOID,
                        WarehouseID,
                        BinID});
            return ((SOSuggestedItem)(results[0]));
        }

        /// <summary>
        /// Starts the suggestion request asynchronously.
        /// </summary>
        public System.IAsyncResult BeginSOSuggestNextItem(AuthInfo Auth, eaCodeType SOID, eaCodeType WarehouseID, eaCodeType BinID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SOSuggestNextItem", new object[] {
                        Auth,
                        SOID,
                        WarehouseID,
                        BinID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the SOSuggestedItem from the completed call.
        /// </summary>
        public SOSuggestedItem EndSOSuggestNextItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SOSuggestedItem)(results[0]));
        }

        /// <summary>
        /// Needs no argument besides Auth, unlike the PO and SO list calls, which take a filter
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getTONumberList", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TONumberList getTONumberList(AuthInfo Auth) {
            // The single Auth argument.
            object[] results = this.Invoke("getTONumberList", new object[] {
                        Auth});
            return ((TONumberList)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of getTONumberList.
        /// </summary>
        public System.IAsyncResult BegingetTONumberList(AuthInfo Auth, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTONumberList", new object[] {
                        Auth}, callback, asyncState);
        }

        /// <summary>
        /// Returns the TONumberList from index 0.
        /// </summary>
        public TONumberList EndgetTONumberList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TONumberList)(results[0]));
        }

        /// <summary>
        /// Works like getSOID: a string number goes out and an eaCodeType comes back, and getTOData
        /// and TOSuggestNext take that type as TOID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getTOID", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eaCodeType getTOID(AuthInfo Auth, string sTONumber) {
            // Auth then sTONumber.
            object[] results = this.Invoke("getTOID", new object[] {
                        Auth,
                        sTONumber});
            return ((eaCodeType)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of getTOID.
        /// </summary>
        public System.IAsyncResult BegingetTOID(AuthInfo Auth, string sTONumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTOID", new object[] {
                        Auth,
                        sTONumber}, callback, asyncState);
        }

        /// <summary>
        /// Returns the eaCodeType from the finished call.
        /// </summary>
        public eaCodeType EndgetTOID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eaCodeType)(results[0]));
        }

        /// <summary>
        /// Takes the eaCodeType TOID and returns the TOData.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getTOData", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TOData getTOData(AuthInfo Auth, eaCodeType TOID) {
            // Two arguments, in parameter order.
            object[] results = this.Invoke("getTOData", new object[] {
                        Auth,
                        TOID});
            return ((TOData)(results[0]));
        }

        /// <summary>
        /// Starts the TOData request asynchronously.
        /// </summary>
        public System.IAsyncResult BegingetTOData(AuthInfo Auth, eaCodeType TOID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTOData", new object[] {
                        Auth,
                        TOID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the TOData cast from index 0.
        /// </summary>
        public TOData EndgetTOData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOData)(results[0]));
        }

        /// <summary>
        /// PickMode is a Bool_ex sent as its own element, and WarehouseID is an Int_ex. Which way
        /// the suggestion is made depends on these values on the server side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/TOSuggestNext", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TOSuggestion TOSuggestNext(AuthInfo Auth, eaCodeType TOID, Bool_ex PickMode, Int_ex WarehouseID) {
            // Auth, TOID, PickMode, WarehouseID, in that order.
            object[] results = this.Invoke("TOSuggestNext", new object[] {
                        Auth,
                        TOID,
                        PickMode,
                        WarehouseID});
            return ((TOSuggestion)(results[0]));
        }

        /// <summary>
        /// Asynchronous form with the same four arguments.
        /// </summary>
        public System.IAsyncResult BeginTOSuggestNext(AuthInfo Auth, eaCodeType TOID, Bool_ex PickMode, Int_ex WarehouseID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TOSuggestNext", new object[] {
                        Auth,
                        TOID,
                        PickMode,
                        WarehouseID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the TOSuggestion from index 0.
        /// </summary>
        public TOSuggestion EndTOSuggestNext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOSuggestion)(results[0]));
        }

        /// <summary>
        /// Extends getWarehouseIDAndBinID with the TO identifier and a PickMode flag. Both
        /// operations return a WarehouseAndBin.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/TOGetWarehouseIDAndBinID", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WarehouseAndBin TOGetWarehouseIDAndBinID(AuthInfo Auth, eaCodeType Warehouse, eaCodeType Bin, eaCodeType TOID, Bool_ex PickMode) {
            // Five arguments, with Warehouse and Bin ahead of TOID and PickMode, as declared.
            object[] results = this.Invoke("TOGetWarehouseIDAndBinID", new object[] {
                        Auth,
                        Warehouse,
                        Bin,
                        TOID,
                        PickMode});
            return ((WarehouseAndBin)(results[0]));
        }

        /// <summary>
        /// Starts the lookup asynchronously with the same five arguments.
        /// </summary>
        public System.IAsyncResult BeginTOGetWarehouseIDAndBinID(AuthInfo Auth, eaCodeType Warehouse, eaCodeType Bin, eaCodeType TOID, Bool_ex PickMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TOGetWarehouseIDAndBinID", new object[] {
                        Auth,
                        Warehouse,
                        Bin,
                        TOID,
                        PickMode}, callback, asyncState);
        }

        /// <summary>
        /// Returns the WarehouseAndBin of the finished call.
        /// </summary>
        public WarehouseAndBin EndTOGetWarehouseIDAndBinID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WarehouseAndBin)(results[0]));
        }

        /// <summary>
        /// Takes the order, the item and the PickMode flag, and returns a single TOScannedItems
        /// object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getTOScannedItems", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TOScannedItems getTOScannedItems(AuthInfo Auth, eaCodeType TOID, eaCodeType Item, Bool_ex PickMode) {
            // Four arguments, in parameter order.
            object[] results = this.Invoke("getTOScannedItems", new object[] {
                        Auth,
                        TOID,
                        Item,
                        PickMode});
            return ((TOScannedItems)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of getTOScannedItems.
        /// </summary>
        public System.IAsyncResult BegingetTOScannedItems(AuthInfo Auth, eaCodeType TOID, eaCodeType Item, Bool_ex PickMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTOScannedItems", new object[] {
                        Auth,
                        TOID,
                        Item,
                        PickMode}, callback, asyncState);
        }

        /// <summary>
        /// Returns the TOScannedItems from index 0.
        /// </summary>
        public TOScannedItems EndgetTOScannedItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOScannedItems)(results[0]));
        }

        /// <summary>
        /// Sends only Auth and no order identifier, and the reply is a TOAdHocScannedItems object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/getAdHocScannedItems", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TOAdHocScannedItems getAdHocScannedItems(AuthInfo Auth) {
            // The single Auth argument.
            object[] results = this.Invoke("getAdHocScannedItems", new object[] {
                        Auth});
            return ((TOAdHocScannedItems)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of getAdHocScannedItems.
        /// </summary>
        public System.IAsyncResult BegingetAdHocScannedItems(AuthInfo Auth, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdHocScannedItems", new object[] {
                        Auth}, callback, asyncState);
        }

        /// <summary>
        /// Returns the TOAdHocScannedItems cast from index 0.
        /// </summary>
        public TOAdHocScannedItems EndgetAdHocScannedItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOAdHocScannedItems)(results[0]));
        }

        /// <summary>
        /// Sends nine arguments, with TOID as an Int_ex here where the TO lookups use eaCodeType.
        /// The ref LockInfo returns beside the TOScanResults.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/SaveTOScan", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TOScanResults SaveTOScan(AuthInfo Auth, Int_ex TOID, Bool_ex bPickMode, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, ref LockInfo oLockInfo) {
            // The array must list the arguments exactly in declaration order, with bPickMode
            // second after TOID and the LockInfo last.
            object[] results = this.Invoke("SaveTOScan", new object[] {
                        Auth,
                        TOID,
                        bPickMode,
                        WarehouseID,
                        BinID,
                        Item,
                        Quantity,
                        SerialNumber,
                        oLockInfo});
            // The LockInfo is at index 1 behind the return value, and it replaces the caller's
            // copy only after a successful reply.
            oLockInfo = ((LockInfo)(results[1]));
            // The TOScanResults return value is at index 0.
            return ((TOScanResults)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with all nine values and the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginSaveTOScan(AuthInfo Auth, Int_ex TOID, Bool_ex bPickMode, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveTOScan", new object[] {
                        Auth,
                        TOID,
                        bPickMode,
                        WarehouseID,
                        BinID,
                        Item,
                        Quantity,
                        SerialNumber,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Uses the same index layout as SaveTOScan and hands back the lock through the out
        /// parameter.
        /// </summary>
        public TOScanResults EndSaveTOScan(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[1]));
            return ((TOScanResults)(results[0]));
        }

        /// <summary>
        /// Takes the same scan fields as SaveTOScan but no order and no LockInfo, so the result
        /// array holds only the Int_ex return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/SaveAdHocTransferScan", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Int_ex SaveAdHocTransferScan(AuthInfo Auth, Bool_ex bPickMode, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber) {
            // Seven arguments, in parameter order.
            object[] results = this.Invoke("SaveAdHocTransferScan", new object[] {
                        Auth,
                        bPickMode,
                        WarehouseID,
                        BinID,
                        Item,
                        Quantity,
                        SerialNumber});
            // Index 0 is the only result, since nothing is passed by ref.
            return ((Int_ex)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of SaveAdHocTransferScan.
        /// </summary>
        public System.IAsyncResult BeginSaveAdHocTransferScan(AuthInfo Auth, Bool_ex bPickMode, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveAdHocTransferScan", new object[] {
                        Auth,
                        bPickMode,
                        WarehouseID,
                        BinID,
                        Item,
                        Quantity,
                        SerialNumber}, callback, asyncState);
        }

        /// <summary>
        /// Returns the Int_ex from the completed call.
        /// </summary>
        public Int_ex EndSaveAdHocTransferScan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Int_ex)(results[0]));
        }

        /// <summary>
        /// Takes TOQID and the PickMode flag, and returns a String_ex together with the updated
        /// LockInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/ClearTOScan", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public String_ex ClearTOScan(AuthInfo Auth, Int_ex TOQID, Bool_ex bPickMode, ref LockInfo oLockInfo) {
            // The lock is sent last, after bPickMode.
            object[] results = this.Invoke("ClearTOScan", new object[] {
                        Auth,
                        TOQID,
                        bPickMode,
                        oLockInfo});
            // This operation returns a value, so the LockInfo sits at index 1 and not at 0 as in
            // ClearSOScan.
            oLockInfo = ((LockInfo)(results[1]));
            // The String_ex return value is at index 0.
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginClearTOScan(AuthInfo Auth, Int_ex TOQID, Bool_ex bPickMode, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearTOScan", new object[] {
                        Auth,
                        TOQID,
                        bPickMode,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Same layout as ClearTOScan: return value at 0 and LockInfo at 1.
        /// </summary>
        public String_ex EndClearTOScan(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[1]));
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Sends only Auth, and nothing comes back. A failure is visible only as an exception from
        /// Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/ClearAllAdHocScans", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearAllAdHocScans(AuthInfo Auth) {
            // The Invoke result is discarded because the operation has no return value or ref
            // parameters.
            this.Invoke("ClearAllAdHocScans", new object[] {
                        Auth});
        }

        /// <summary>
        /// Asynchronous form of ClearAllAdHocScans.
        /// </summary>
        public System.IAsyncResult BeginClearAllAdHocScans(AuthInfo Auth, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearAllAdHocScans", new object[] {
                        Auth}, callback, asyncState);
        }

        /// <summary>
        /// Has nothing to return, but a fault from the request is raised here.
        /// </summary>
        public void EndClearAllAdHocScans(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Takes the TO identifier as an Int_ex and returns a String_ex along with the updated
        /// LockInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/PostTransferOrder", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public String_ex PostTransferOrder(AuthInfo Auth, Int_ex TOID, ref LockInfo oLockInfo) {
            // Auth, TOID and the lock, in parameter order.
            object[] results = this.Invoke("PostTransferOrder", new object[] {
                        Auth,
                        TOID,
                        oLockInfo});
            // The LockInfo is read from index 1 behind the return value, and it is written back
            // only if the call succeeds.
            oLockInfo = ((LockInfo)(results[1]));
            // The String_ex return value is at index 0.
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginPostTransferOrder(AuthInfo Auth, Int_ex TOID, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostTransferOrder", new object[] {
                        Auth,
                        TOID,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Splits the completed result into the String_ex return value and the out LockInfo.
        /// </summary>
        public String_ex EndPostTransferOrder(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[1]));
            return ((String_ex)(results[0]));
        }

        /// <summary>
        /// The ref parameter here is a String_ex named Results, not a LockInfo. Its value goes out
        /// in the request and is replaced by the server's copy, next to the Int_ex return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/PostAdHocTransfer", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Int_ex PostAdHocTransfer(AuthInfo Auth, String_ex Description, ref String_ex Results) {
            // Results is sent last, as in the parameter list.
            object[] results = this.Invoke("PostAdHocTransfer", new object[] {
                        Auth,
                        Description,
                        Results});
            // Results is read from index 1, after the Int_ex at index 0, and it overwrites the
            // caller's variable only on success.
            Results = ((String_ex)(results[1]));
            return ((Int_ex)(results[0]));
        }

        /// <summary>
        /// The Begin form takes Results by value, and the server's copy comes back through
        /// EndPostAdHocTransfer.
        /// </summary>
        public System.IAsyncResult BeginPostAdHocTransfer(AuthInfo Auth, String_ex Description, String_ex Results, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostAdHocTransfer", new object[] {
                        Auth,
                        Description,
                        Results}, callback, asyncState);
        }

        /// <summary>
        /// Returns the Int_ex and hands the updated Results out through the out parameter, using
        /// the same index layout as the blocking call.
        /// </summary>
        public Int_ex EndPostAdHocTransfer(System.IAsyncResult asyncResult, out String_ex Results) {
            object[] results = this.EndInvoke(asyncResult);
            Results = ((String_ex)(results[1]));
            return ((Int_ex)(results[0]));
        }

        /// <summary>
        /// Takes the TO, warehouse and bin as Int_ex values. It is void, so the ref LockInfo is the
        /// only thing returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/PutAllPickedAway", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PutAllPickedAway(AuthInfo Auth, Int_ex TOID, Int_ex WarehouseID, Int_ex BinID, ref LockInfo oLockInfo) {
            // Five arguments with the lock last.
            object[] results = this.Invoke("PutAllPickedAway", new object[] {
                        Auth,
                        TOID,
                        WarehouseID,
                        BinID,
                        oLockInfo});
            // With no return value ahead of it, the LockInfo is at index 0.
            oLockInfo = ((LockInfo)(results[0]));
        }

        /// <summary>
        /// Asynchronous form, with the LockInfo passed by value.
        /// </summary>
        public System.IAsyncResult BeginPutAllPickedAway(AuthInfo Auth, Int_ex TOID, Int_ex WarehouseID, Int_ex BinID, LockInfo oLockInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PutAllPickedAway", new object[] {
                        Auth,
                        TOID,
                        WarehouseID,
                        BinID,
                        oLockInfo}, callback, asyncState);
        }

        /// <summary>
        /// Returns the LockInfo from index 0 through the out parameter.
        /// </summary>
        public void EndPutAllPickedAway(System.IAsyncResult asyncResult, out LockInfo oLockInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oLockInfo = ((LockInfo)(results[0]));
        }

        /// <summary>
        /// Sends a search string together with iModule and iRecordID as Int_ex values, and returns
        /// an array of ItemDup. The reply can therefore carry several matches for one search
        /// string, and the caller must choose among them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fenrara.com/WebServices/DALRETIXService/ResolveItem", RequestNamespace="http://fenrara.com/WebServices/DALRETIXService", ResponseNamespace="http://fenrara.com/WebServices/DALRETIXService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItemDup[] ResolveItem(AuthInfo Auth, String_ex sSearch, Int_ex iModule, Int_ex iRecordID) {
            // Four arguments, in parameter order.
            object[] results = this.Invoke("ResolveItem", new object[] {
                        Auth,
                        sSearch,
                        iModule,
                        iRecordID});
            return ((ItemDup[])(results[0]));
        }

        /// <summary>
        /// Asynchronous form of ResolveItem.
        /// </summary>
        public System.IAsyncResult BeginResolveItem(AuthInfo Auth, String_ex sSearch, Int_ex iModule, Int_ex iRecordID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResolveItem", new object[] {
                        Auth,
                        sSearch,
                        iModule,
                        iRecordID}, callback, asyncState);
        }

        /// <summary>
        /// Returns the ItemDup array of the finished call, cast as a whole from index 0.
        /// </summary>
        public ItemDup[] EndResolveItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ItemDup[])(results[0]));
        }
    }
}
