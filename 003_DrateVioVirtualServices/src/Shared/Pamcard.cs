/*
 * Turns annotated object graphs into flat key/value field lists, sends them to an administrator
 * web service through a client-certificate proxy, and maps the returned key/value fields into a
 * RetornoWSAdministradora. An instance holds a connection and a loaded configuration. The transmit
 * methods read that configuration to pick the certificate, proxy and endpoint, and then pick one
 * of two service variants. GetFieldsTO and GetFieldsTO2 walk the payload by reflection, using
 * FormataCampo to format each leaf and ValidarCampoFormatado to check it against its regex.
 * GeraRetornoWSAdm and GeraRetornoWSAdm2 parse the replies. The static SaveXml helpers write
 * request and reply XML under year/month folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.GPSPamcary;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using ConfiguracaoIntegracao = DrateVio.Virtual.BLL.IntegracaoValePedagio.Configuracao;
using ConfiguracaoPef = DrateVio.Virtual.BLL.PEF.Configuracao;
using Enums = DrateVio.Virtual.Types.PEF.Enums;
using GPSPamcaryTransacional = DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional;
using static DrateVio.Virtual.Services.Shared.Enums;

namespace DrateVio.Virtual.Services.Shared
{
    public class Pamcard : BaseObject
    {
        /// <summary>
        /// Connection kept for the endpoint lookup in TransmiteArquivoWS2 and for the instance
        /// SaveXmlPEF; it is never replaced after construction.
        /// </summary>
        private readonly PelvivioConnection pelvivioConnection;

        /// <summary>
        /// Read by every transmit path for the custom flags and the old-service URL, the
        /// certificate serial, the proxy settings and the emission environment, so it must be
        /// loaded before any transmit call.
        /// </summary>
        public Types.ConfiguracaoIntegracao Configuracao;
        public TipoIntegracao TipoIntegracao { get; set; }

        /// <summary>
        /// Loads the configuration from the integration settings keyed by group, company, branch,
        /// unit, sequence differentiator and sequence.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, TipoIntegracao pTipoIntegracao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;

            Configuracao = ConfiguracaoIntegracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>
        /// Loads the configuration from the integration settings, selecting it by administrator
        /// code instead of by sequence.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, TipoIntegracao pTipoIntegracao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pAdministradora)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;

            Configuracao = ConfiguracaoIntegracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pAdministradora);
        }

        /// <summary>
        /// Loads the configuration through the PEF settings for one PEF sequence, which is 64-bit
        /// here unlike the integration overloads.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, TipoIntegracao pTipoIntegracao, int pGrupo, int pEmpresa, Int64 pSequenciaPEF)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;

            Configuracao = ConfiguracaoPef.Carregar(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// Uses an already loaded administrator configuration as is, with no database read.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, TipoIntegracao pTipoIntegracao, Types.ConfiguracaoIntegracaoAdministradora pConfiguracoesAdministradora)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;

            Configuracao = pConfiguracoesAdministradora;
        }

        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de Certificado e Web Service. Para retornar a lista de novos campos do Web Service, utilize o método \"GetFieldsTO2\".")]
        public static List<FieldTO> GetFieldsTO(object pObj, bool pValidate)
        {
            return GetFieldsTO(pObj, "viagem", pValidate);
        }

        /// <summary>
        /// Keys are built by appending each attribute name to the accumulated key with a dot. A
        /// list element gets a trailing "N" replaced by its 1-based position, so "viagem.parcelaN"
        /// yields "viagem.parcela1", "viagem.parcela2" and so on. A key that does not end in N
        /// gives every element the same key.
        /// </summary>
        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de Certificado e Web Service. Para retornar a lista de novos campos do Web Service, utilize o método \"GetFieldsTO2\".")]
        public static List<FieldTO> GetFieldsTO(object pObj, string pAcumulativeKey, bool pValidate)
        {
            var ret = new List<FieldTO>();

            // Lists are checked before dictionaries, so a type that implements both is walked by
            // index.
            if (pObj.GetType().GetInterface("IList", true) != null)
            {
                var pObjIlist = (IList) pObj;
                for (var i = 0; i < pObjIlist.Count; i++)
                {
                    ret.AddRange(GetFieldsTO(pObjIlist[i], Regex.Replace(pAcumulativeKey, "N$", Convert.ToInt32(i + 1).ToString()), pValidate));
                }
            }
            else if (pObj.GetType().GetInterface("IDictionary", true) != null)
            {
                foreach (DictionaryEntry dictionaryEntry in (IDictionary) pObj)
                {
                    ret.AddRange(GetFieldsTO(dictionaryEntry, pAcumulativeKey, pValidate));
                }
            }
            else
            {
                // Only public instance properties that carry AtributoCampoPEF produce fields.
                // Properties without it are skipped entirely, including any nested objects they
                // hold.
                foreach (var propriedade in pObj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList())
                {
                    var fieldTO = new FieldTO();

                    var otherAttributes = propriedade.GetCustomAttributes(typeof(Types.AtributoCampoPEF), true);

                    if (otherAttributes.Length > 0)
                    {
                        var atributo = (Types.AtributoCampoPEF) otherAttributes[0];
                        var propertyType = propriedade.PropertyType;
                        var propertyValue = propriedade.GetValue(pObj, null);

                        // The boxed enum is unboxed straight to int, which works only for enums
                        // whose underlying type is int. The field then travels as its numeric
                        // value through the decimal branch of FormataCampo.
                        if (propriedade.PropertyType.IsEnum)
                        {
                            propertyValue = (int) propertyValue;
                            propertyType = typeof(int);
                        }

                        var key = string.IsNullOrEmpty(pAcumulativeKey) ? atributo.Nome : pAcumulativeKey + "." + atributo.Nome;

                        // Value types, strings, nullables and null values are leaves. Any other
                        // non-null value is an object or collection and is walked recursively with
                        // the current key as its prefix.
                        if (propertyType.IsValueType || propertyType.Equals(typeof(string)) || propertyType.Name.StartsWith("Nullable") || propertyValue == null)
                        {
                            // Read-only properties are always sent. Writable ones are sent only
                            // when the owning object's CampoFoiAlterado method, called by
                            // reflection with the lower-cased property name, returns true. Every
                            // type with writable attributed properties must therefore expose that
                            // public method returning bool, or InvokeMember throws.
                            if (propriedade.CanWrite == false || (bool) pObj.GetType().InvokeMember("CampoFoiAlterado", BindingFlags.InvokeMethod, null, pObj, new object[] {propriedade.Name.ToLower()})) // apenas campos que foram alterados (preenchidos pelo usuario)
                            {
                                // Null leaves produce no field at all, so the service never
                                // receives an empty key for them.
                                if (propertyValue != null)
                                {
                                    Console.WriteLine(string.Format("{0} = {1}", key, propertyValue));

                                    propertyValue = FormataCampo(atributo, propertyValue);

                                    // Validation runs on the formatted text, so regexes must
                                    // describe the sent form, such as "S"/"N" for booleans or
                                    // invariant decimals.
                                    if(pValidate)
                                        ValidarCampoFormatado(atributo, propertyValue, key);

                                    fieldTO.key = key;
                                    fieldTO.value = propertyValue;

                                    ret.Add(fieldTO);
                                }
                            }
                        }
                        else
                        {
                            ret.AddRange(GetFieldsTO(propertyValue, key, pValidate));
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Starts the walk with the "viagem" prefix when requested, otherwise with an empty prefix,
        /// so top-level attribute names are used unprefixed.
        /// </summary>
        public static List<GPSPamcaryTransacional.fieldTO> GetFieldsTO2(object pObj, bool pValidate, bool pIncluirTagViagem = true, bool pResolucao5867_2019 = false)
        {
            var key = "";
            if (pIncluirTagViagem == true)
            {
                key = "viagem";
            }
            else
            {
                key = "";
            }
            return GetFieldsTO2(pObj, key, pValidate, pResolucao5867_2019);
        }
        /// <summary>
        /// Uses the same walk and field selection as GetFieldsTO, but builds the transactional
        /// field type with string values and adds two rules: the resolution filter and root-level
        /// "tag" keys.
        /// </summary>
        public static List<GPSPamcaryTransacional.fieldTO> GetFieldsTO2(object pObj, string pAcumulativeKey, bool pValidate, bool pResolucao5867_2019 = false)
        {
            var ret = new List<GPSPamcaryTransacional.fieldTO>();

            if (pObj.GetType().GetInterface("IList", true) != null)
            {
                var pObjIlist = (IList)pObj;
                for (var i = 0; i < pObjIlist.Count; i++)
                {
                    ret.AddRange(GetFieldsTO2(pObjIlist[i], Regex.Replace(pAcumulativeKey, "N$", Convert.ToInt32(i + 1).ToString()), pValidate, pResolucao5867_2019));
                }
            }
            else if (pObj.GetType().GetInterface("IDictionary", true) != null)
            {
                foreach (DictionaryEntry dictionaryEntry in (IDictionary)pObj)
                {
                    ret.AddRange(GetFieldsTO2(dictionaryEntry, pAcumulativeKey, pValidate, pResolucao5867_2019));
                }
            }
            else
            {
                foreach (var propriedade in pObj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList())
                {
                    var fieldTO = new GPSPamcaryTransacional.fieldTO();

                    var otherAttributes = propriedade.GetCustomAttributes(typeof(Types.AtributoCampoPEF), true);

                    if (otherAttributes.Length > 0)
                    {
                        var atributo = (Types.AtributoCampoPEF)otherAttributes[0];
                        var propertyType = propriedade.PropertyType;
                        var propertyValue = propriedade.GetValue(pObj, null);

                        if (propriedade.PropertyType.IsEnum)
                        {
                            propertyValue = (int)propertyValue;
                            propertyType = typeof(int);
                        }

                        // Attributes flagged Resolucao5867_2019 are included only when the caller
                        // asks for that resolution. Unflagged ones are always included. An
                        // excluded nested property is not walked, so none of its children are
                        // sent.
                        if (pResolucao5867_2019 == true || atributo.Resolucao5867_2019 == false)
                        {
                            // The accumulated prefix is dropped when it is empty, or when the name
                            // starts with "tag" in any case but is not exactly "tag.emissor.id".
                            // Short names are padded to three characters first so Substring cannot
                            // fail. With prefix "viagem", "tag.qtde" stays "tag.qtde",
                            // "tag.emissor.id" becomes "viagem.tag.emissor.id" and "placa" becomes
                            // "viagem.placa".
                            var key = string.IsNullOrEmpty(pAcumulativeKey) || atributo.Nome.PadRight(3, ' ').Substring(0, 3).ToLower() == "tag" && atributo.Nome != "tag.emissor.id" ? atributo.Nome : pAcumulativeKey + "." + atributo.Nome;

                            if (propertyType.IsValueType || propertyType.Equals(typeof(string)) || propertyType.Name.StartsWith("Nullable") || propertyValue == null)
                            {
                                if (propriedade.CanWrite == false || (bool)pObj.GetType().InvokeMember("CampoFoiAlterado", BindingFlags.InvokeMethod, null, pObj, new object[] { propriedade.Name.ToLower() })) // apenas campos que foram alterados (preenchidos pelo usuario)
                                {
                                    if (propertyValue != null)
                                    {
                                        Console.WriteLine(string.Format("{0} = {1}", key, propertyValue));

                                        propertyValue = FormataCampo(atributo, propertyValue);

                                        if (pValidate)
                                            ValidarCampoFormatado(atributo, propertyValue, key);

                                        fieldTO.key = key;
                                        // FormataCampo returns a string for any non-null input, so
                                        // the value is sent as that text.
                                        fieldTO.value = propertyValue == null ? null : propertyValue.ToString();

                                        ret.Add(fieldTO);
                                    }
                                }
                            }
                            else
                            {
                                ret.AddRange(GetFieldsTO2(propertyValue, key, pValidate, pResolucao5867_2019));
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Picks one formatting rule by what the value's text parses as, trying decimal, then date,
        /// then boolean, and truncates anything else. Parsing of the text uses the current culture,
        /// while decimal output uses the invariant culture. An empty string matches no rule and is
        /// returned unchanged.
        /// </summary>
        public static object FormataCampo(Types.AtributoCampoPEF pAtributoCampoPef, object pValor)
        {
            var value = Convert.ToString(pValor);
            DateTime dt;
            decimal dec;
            bool bln;

            // Text with a leading zero followed by digits, such as "007", skips the numeric rule
            // so the zeros are not lost. "0.5" still counts as a number because its second
            // character is not a digit.
            if (Regex.IsMatch(value, "^0[0-9]+") == false && decimal.TryParse(value, out dec))
            {
                var decimais = pAtributoCampoPef.Decimais > 0 ? pAtributoCampoPef.Decimais : 0;
                // Rounds to the attribute's decimal places with banker's rounding and always
                // prints that many digits with a dot separator. With 2 places, 12.345 becomes
                // "12.34", because the midpoint goes to the even digit, and 7 becomes "7.00".
                // Negative Decimais values are treated as zero.
                value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0." + new string('0', decimais) + "}", Decimal.Round(dec, decimais));
            }
            else if (DateTime.TryParse(value, out dt))
            {
                // Without a mask the date keeps its original text form, not a reformatted one.
                if (String.IsNullOrEmpty(pAtributoCampoPef.Mascara) == false)
                {
                    value = dt.ToString(pAtributoCampoPef.Mascara);
                }
            }
            else if (bool.TryParse(value, out bln))
            {
                // Booleans are sent as "S" for true and "N" for false.
                value = bln ? "S" : "N";
            }
            else if (pAtributoCampoPef.Tamanho > 0 && value.Length > pAtributoCampoPef.Tamanho)
            {
                value = value.Substring(0, pAtributoCampoPef.Tamanho);
            }

            return value;
        }

        public static void ValidarCampoFormatado(Types.AtributoCampoPEF pAtributoCampoPef, object pValor, string pKey)
        {
            // The check is skipped when no regex is configured or the value is null. Regex.IsMatch
            // succeeds on a match anywhere in the text, so a pattern must carry its own anchors to
            // constrain the whole value.
            if (string.IsNullOrEmpty(pAtributoCampoPef.ValidadorRegex) == false && pValor != null && Regex.IsMatch(pValor.ToString(), pAtributoCampoPef.ValidadorRegex) == false)
            {
                throw new FormatException(string.Format("Valor \"{0}\" é inválido para o campo \"{1}\".", pValor, pKey));
            }
        }

        /// <summary>
        /// Passes the PEF context through to the shared transmit routine with the caller's prefix
        /// and resolution options.
        /// </summary>
        public RetornoWSAdministradora TransmiteArquivoPEF(int pGrupo, int pEmpresa, object pDadosPreparados, Types.PEF.GPSPamcary.Enums.Context pContext, bool pIncluirTagViagem = true, bool pResolucao5867_2019 = false)
        {
            return TransmiteArquivoWS(pGrupo, pEmpresa, pDadosPreparados, pContext, pIncluirTagViagem, pResolucao5867_2019);
        }

        /// <summary>
        /// Toll-voucher transmissions always use the defaults, meaning the "viagem" prefix and no
        /// resolution-flagged fields.
        /// </summary>
        public RetornoWSAdministradora TransmiteArquivoValePedagio(int pGrupo, int pEmpresa, object pDadosPreparados, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context pContext)
        {
            return TransmiteArquivoWS(pGrupo, pEmpresa, pDadosPreparados, pContext);
        }

        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de Certificado e Web Service. Para acessar o novo Web Service da Pamcary, utilize o método \"TransmiteArquivoWS2\".")]
        RetornoWSAdministradora TransmiteArquivoWS(int pGrupo, int pEmpresa, object pDadosPreparados, Enum pContext, bool pIncluirTagViagem = true, bool pResolucao5867_2019 = false)
        {
            if (Configuracao.GetCustomFieldValue<bool>("UsarWSPamcaryAntigo") == false)
            {
                if (LogProvider.LogAtual != null)
                    LogProvider.LogAtual.AddMensagem("Iniciando Transmissão de PEF para Administradora PAMCARY: Web Service Transacional", TipoMensagemLog.Debug);
                return TransmiteArquivoWS2(pGrupo, pEmpresa, pDadosPreparados, pContext, pIncluirTagViagem, pResolucao5867_2019);
            }

            if (LogProvider.LogAtual != null)
                LogProvider.LogAtual.AddMensagem("Iniciando Transmissão de PEF para Administradora PAMCARY: Web Service Antigo", TipoMensagemLog.Debug);

            // The certificate is used twice, as raw bytes inside the request and as the TLS client
            // certificate of the proxy.
            var certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);

            var requestTO = new RequestTO();

            requestTO.certificate = null;
            requestTO.context = GetContext(pContext);
            requestTO.fields = GetFieldsTO(pDadosPreparados, true).ToArray();

            requestTO.certificate = certificado.GetRawCertData();

            var wsPamcardService = new WSPamcardService();
            // This branch takes its endpoint from the UrlWSPamcaryAntigo custom field rather than
            // from the endpoint lookup used by the transactional branch.
            wsPamcardService.Url = Configuracao.GetCustomFieldValue<string>("UrlWSPamcaryAntigo");
            wsPamcardService.ClientCertificates.Add(certificado);
            wsPamcardService.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
            var responseTo = wsPamcardService.execute(requestTO);

            // Serialized copies of the request and reply are attached to the result so callers can
            // store what was exchanged.
            var retornoWSAdministradora = GeraRetornoWSAdm(responseTo);

            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(requestTO);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(responseTo);

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Builds the request from the validated fields and the context name, wraps it in the
        /// execute envelope as arg0, and sends it with the configured certificate and proxy. The
        /// reply is parsed with GeraRetornoWSAdm2.
        /// </summary>
        RetornoWSAdministradora TransmiteArquivoWS2(int pGrupo, int pEmpresa, object pDadosPreparados, Enum pContext, bool pIncluirTagViagem = true, bool pResolucao5867_2019 = false)
        {
            var requestTO = new GPSPamcaryTransacional.requestTO();

            requestTO.context = GetContext(pContext);
            requestTO.fields = GetFieldsTO2(pDadosPreparados, true, pIncluirTagViagem, pResolucao5867_2019).ToArray();

            var wsPamcardService = new GPSPamcaryTransacional.WSTransacional();
            // The endpoint is looked up for the configured emission environment with the Emissao
            // operation, whatever context is being sent.
            wsPamcardService.Url = ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.GPSPamcary, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Emissao);
            wsPamcardService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
            var executa = new GPSPamcaryTransacional.execute();
            executa.arg0 = requestTO;


            wsPamcardService.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
            var responseTo = wsPamcardService.execute(executa);

            // Extra lines holding the certificate serial and the URL actually used, passed to both
            // serializations so the stored request and reply record which certificate and endpoint
            // produced them.
            string[] infoMorta = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + wsPamcardService.Url };

            var retornoWSAdministradora = GeraRetornoWSAdm2(responseTo);

            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(executa, infoMorta);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(responseTo, infoMorta);

            return retornoWSAdministradora;
        }

        /// <summary>
        /// The context sent to the service is the enum member name, so renaming a context member
        /// changes the wire value.
        /// </summary>
        public static string GetContext(Enum pOperacao)
        {
            return pOperacao.ToString();
        }

        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de certificado. Para processar o retorno do novo Web Service da Pamcary, utilize o método \"GeraRetornoWSAdm2\".")]
        public RetornoWSAdministradora GeraRetornoWSAdm(ResponseTO responseTo)
        {
            var retornoWsAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.GPSPamcary);

            var mensagemRetorno = new MensagemRetorno();
            retornoWsAdministradora.Mensagens.Add(mensagemRetorno);

            foreach (var field in responseTo.fields.ToList())
            {
                switch (field.key)
                {
                    case "mensagem.codigo": mensagemRetorno.CodigoErroAdministradora = Convert.ToString(field.value); break;
                    // This assignment replaces any per-installment text gathered from earlier
                    // fields, while installment descriptions that arrive later are appended to it.
                    case "mensagem.descricao": mensagemRetorno.Descricao = field.value.ToString(); break;
                    case "viagem.antt.ciot.numero": retornoWsAdministradora.NumeroCIOT = field.value.ToString(); break;
                    case "viagem.antt.protocolo": retornoWsAdministradora.NumeroProtocolo = field.value.ToString(); break;
                    case "viagem.id": retornoWsAdministradora.IdViagemAdministradora = field.value.ToString(); break;
                    case "viagem.digito": retornoWsAdministradora.DigitoViagemAdministradora = field.value.ToString(); break;
                    case "viagem.parcela.status.id": retornoWsAdministradora.StatusParcelaConsultada = Convert.ToString(field.value); break;
                    case "viagem.pedagio.status.id": retornoWsAdministradora.StatusPedagioConsultado = Convert.ToString(field.value); break;
                    case "viagem.status": retornoWsAdministradora.StatusViagemConsultada = Convert.ToString(field.value); break;
                    case "viagem.pedagio.km": retornoWsAdministradora.PedagioKm = Convert.ToString(field.value); break;
                    case "viagem.pedagio.valor": retornoWsAdministradora.PedagioValor = Convert.ToString(field.value); break;
                    case "viagem.pedagio.valor.carregado": retornoWsAdministradora.PedagioValorCarregado = Convert.ToString(field.value); break;
                    case "viagem.rota.id": retornoWsAdministradora.RotaID = Convert.ToString(field.value); break;
                    case "viagem.antt.nome": retornoWsAdministradora.AnttNome = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.situacao": retornoWsAdministradora.AnttRntrcSituacao = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.validade": retornoWsAdministradora.AnttRntrcValidade = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.tipo": retornoWsAdministradora.AnttRntrcTipo = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.equiparado.tac": retornoWsAdministradora.AnttRntrcEquiparadoTac = Convert.ToString(field.value); break;
                    case "viagem.parcela.pagamento.data": retornoWsAdministradora.DataPagamentoParcela = Convert.ToString(field.value); break;
                    default:
                        // Installment descriptions such as "mensagem.parcela2.descricao" are
                        // joined on separate lines in arrival order. The pattern is unanchored, so
                        // any key containing that shape is taken.
                        if (Regex.IsMatch(field.key, @"mensagem\.parcela\d+\.descricao"))
                        {
                            if (String.IsNullOrEmpty(mensagemRetorno.Descricao))
                            {
                                mensagemRetorno.Descricao = field.value.ToString();
                            }
                            else
                            {
                                mensagemRetorno.Descricao = mensagemRetorno.Descricao + "\r\n" + field.value.ToString();
                            }
                        }
                        break;
                }
            }

            // A missing code converts from null to 0 and marks the message as information. "0"
            // also gives information, and any other number marks an error. Non-numeric text makes
            // Convert.ToInt32 throw.
            if (Convert.ToInt32(mensagemRetorno.CodigoErroAdministradora) == 0)
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            return retornoWsAdministradora;
        }

        /// <summary>
        /// Parses the transactional reply into the same result shape as GeraRetornoWSAdm. It also
        /// reads toll-tag data and skips installment descriptions already contained in the message.
        /// </summary>
        public RetornoWSAdministradora GeraRetornoWSAdm2(GPSPamcaryTransacional.executeResponse responseTo)
        {
            var retornoWsAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.GPSPamcary);

            var mensagemRetorno = new MensagemRetorno();
            // TagRetorno stays null unless a "tag.qtde" field reports at least one tag, so callers
            // can tell no tags apart from an empty list.
            retornoWsAdministradora.TagRetorno = null;
            retornoWsAdministradora.Mensagens.Add(mensagemRetorno);

            foreach (var field in responseTo.@return)
            {
                switch (field.key)
                {
                    // The transactional reply already holds strings, so the code is stored without
                    // conversion.
                    case "mensagem.codigo": mensagemRetorno.CodigoErroAdministradora = field.value; break;
                    case "mensagem.descricao": mensagemRetorno.Descricao = field.value.ToString(); break;
                    case "viagem.antt.ciot.numero": retornoWsAdministradora.NumeroCIOT = field.value.ToString(); break;
                    case "viagem.antt.protocolo": retornoWsAdministradora.NumeroProtocolo = field.value.ToString(); break;
                    case "viagem.id": retornoWsAdministradora.IdViagemAdministradora = field.value.ToString(); break;
                    case "viagem.digito": retornoWsAdministradora.DigitoViagemAdministradora = field.value.ToString(); break;
                    case "viagem.parcela.status.id": retornoWsAdministradora.StatusParcelaConsultada = Convert.ToString(field.value); break;
                    case "viagem.pedagio.status.id": retornoWsAdministradora.StatusPedagioConsultado = Convert.ToString(field.value); break;
                    case "viagem.parcela.pagamento.data": retornoWsAdministradora.DataPagamentoParcela = Convert.ToString(field.value); break;

                    case "viagem.status": retornoWsAdministradora.StatusViagemConsultada = Convert.ToString(field.value); break;
                    case "viagem.pedagio.km": retornoWsAdministradora.PedagioKm = Convert.ToString(field.value); break;
                    case "viagem.pedagio.valor": retornoWsAdministradora.PedagioValor = Convert.ToString(field.value); break;
                    case "viagem.pedagio.valor.carregado": retornoWsAdministradora.PedagioValorCarregado = Convert.ToString(field.value); break;
                    case "viagem.rota.id": retornoWsAdministradora.RotaID = Convert.ToString(field.value); break;
                    case "viagem.antt.nome": retornoWsAdministradora.AnttNome = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.situacao": retornoWsAdministradora.AnttRntrcSituacao = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.validade": retornoWsAdministradora.AnttRntrcValidade = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.tipo": retornoWsAdministradora.AnttRntrcTipo = Convert.ToString(field.value); break;
                    case "viagem.antt.rntrc.equiparado.tac": retornoWsAdministradora.AnttRntrcEquiparadoTac = Convert.ToString(field.value); break;

                    case "tag.favorecido.nome": retornoWsAdministradora.FavorecidoNome = Convert.ToString(field.value); break;
                    case "tag.favorecido.documento.numero": retornoWsAdministradora.FavorecidoDocumentoNumero = Convert.ToString(field.value); break;
                    // The count drives lookups across the whole reply, not just the fields after
                    // this one. For "2" it reads tag1.numero, tag2.numero and so on, so each of
                    // the six tag{i} keys is expected to exist for every i up to the count. A
                    // count of zero or less adds nothing.
                    case "tag.qtde":
                        var qtdTag = Convert.ToInt32(field.value);
                        if (qtdTag > 0)
                        {
                            retornoWsAdministradora.TagRetorno = new List<Tag>();
                        }
                        for (int i = 1; i <= qtdTag; i++)
                        {
                            var tag = new Tag();
                            tag.AdesaoData = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.adesao.data", i.ToString())).value.ToString();
                            tag.AdesaoStatus = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.adesao.status", i.ToString())).value.ToString();
                            tag.TagNumero = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.numero", i.ToString())).value.ToString();
                            tag.TagPlaca = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.placa", i.ToString())).value.ToString();
                            tag.TagStatus = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.status", i.ToString())).value.ToString();
                            tag.ValepedagioIndicador = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.valepedagio.indicador", i.ToString())).value.ToString();
                            // Empty tag values are stored as null so that absent and blank values
                            // look the same to callers.
                            if (string.IsNullOrEmpty(tag.AdesaoData))
                            {
                                tag.AdesaoData = null;
                            }
                            if (string.IsNullOrEmpty(tag.AdesaoStatus))
                            {
                                tag.AdesaoStatus = null;
                            }
                            if (string.IsNullOrEmpty(tag.TagNumero))
                            {
                                tag.TagNumero = null;
                            }
                            if (string.IsNullOrEmpty(tag.TagPlaca))
                            {
                                tag.TagPlaca = null;
                            }
                            if (string.IsNullOrEmpty(tag.TagStatus))
                            {
                                tag.TagStatus = null;
                            }
                            if (string.IsNullOrEmpty(tag.ValepedagioIndicador))
                            {
                                tag.ValepedagioIndicador = null;
                            }
                            retornoWsAdministradora.TagRetorno.Add(tag);
                        }
                        break;

                    default:
                        if (Regex.IsMatch(field.key, @"mensagem\.parcela\d+\.descricao"))
                        {
                            if (String.IsNullOrEmpty(mensagemRetorno.Descricao))
                            {
                                mensagemRetorno.Descricao = field.value.ToString();
                            }
                            else if (mensagemRetorno.Descricao.Contains(field.value.ToString()) == false)
                            {
                                mensagemRetorno.Descricao = mensagemRetorno.Descricao + "\r\n" + field.value.ToString();
                            }
                        }
                        break;
                }
            }

            if (Convert.ToInt32(mensagemRetorno.CodigoErroAdministradora) == 0)
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            return retornoWsAdministradora;
        }

        /// <summary>
        /// Saves toll-voucher XML under the ValePedagio service name; it is static so callers
        /// without an instance can use it.
        /// </summary>
        public static void SaveXmlValePedagio(PelvivioConnection pConexao, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            SaveXml(pConexao, Enums.TipoIntegracao.ValePedagio, pContext, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        /// <summary>
        /// Uses the instance connection; the static overload below does the same for callers that
        /// hold only a connection.
        /// </summary>
        public void SaveXmlPEF(Types.PEF.GPSPamcary.Enums.Context pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            SaveXml(pelvivioConnection, Enums.TipoIntegracao.PEF, pContext, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        public static void SaveXmlPEF(PelvivioConnection pConexao, Types.PEF.GPSPamcary.Enums.Context pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            SaveXml(pConexao, Enums.TipoIntegracao.PEF, pContext, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        /// <summary>
        /// The folder layout comes from the integration type, a fixed partner name and the context
        /// name, split by year and month. The helper is disposed right after the save.
        /// </summary>
        private static void SaveXml(PelvivioConnection pConexao, Enums.TipoIntegracao pTipoIntegracao, Enum pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            //grava o xml de envio e/ou o xml de retorno, e/ou logs de acordo com as configurações para geração de arquivos
            var fshltre = new FileSystemHelper
                          {
                              DirectoryStyle = Util.Enums.DirectoryStyle.YearMonth,
                              ServiceName = pTipoIntegracao.ToString(),
                              PartnerName = "GPSPamcary",
                              PartnerServiceName = pContext.ToString()
                          };
            fshltre.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fshltre.Dispose();
        }
    }
}
