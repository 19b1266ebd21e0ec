namespace DrateVio.Virtual.Services.WS.GR.Monytor {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://webservices.monytor.com.br/WSGeope/", ConfigurationName="WS.GR.Monytor.WSGEOPESoap")]
    public interface WSGEOPESoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/ShowDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ShowDateTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/ShowDateTime", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ShowDateTimeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/AVL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object[] AVL();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/AVL", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> AVLAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/ListWork", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object[] ListWork();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/ListWork", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> ListWorkAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/TypeCars", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object[] TypeCars();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/TypeCars", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> TypeCarsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/LastPosition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string LastPosition(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/LastPosition", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LastPositionAsync(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/Get_SMsByEmpresaID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string Get_SMsByEmpresaID(int EmpresaID, string OperadorID, string senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/Get_SMsByEmpresaID", ReplyAction="*")]
        System.Threading.Tasks.Task<string> Get_SMsByEmpresaIDAsync(int EmpresaID, string OperadorID, string senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/Drivers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string Drivers(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/Drivers", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DriversAsync(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/PedidosByCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string PedidosByCliente(string EmpresaID, string Pwd, string Operador, string Cep_Origem, string EnderecoOrig, string Cep_Destino, string EnderecoDest, string Cliente, string Nr_Pedido, string Produto, string Peso, string Valor, string CodRetorno_Ini_1_Ret_5);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/PedidosByCliente", ReplyAction="*")]
        System.Threading.Tasks.Task<string> PedidosByClienteAsync(string EmpresaID, string Pwd, string Operador, string Cep_Origem, string EnderecoOrig, string Cep_Destino, string EnderecoDest, string Cliente, string Nr_Pedido, string Produto, string Peso, string Valor, string CodRetorno_Ini_1_Ret_5);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/Cars", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string Cars(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/Cars", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CarsAsync(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/VerifyAccess", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        bool VerifyAccess(int Empresa, int Usuario, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/VerifyAccess", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> VerifyAccessAsync(int Empresa, int Usuario, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/ReturnsShipping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string ReturnsShipping(int Empresa, string Senha, string Veiculo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/ReturnsShipping", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ReturnsShippingAsync(int Empresa, string Senha, string Veiculo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_NFRIGONOSSO", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_NFRIGONOSSO(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string NrPedidos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_NFRIGONOSSO", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_NFRIGONOSSOAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string NrPedidos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_NF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_NF(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_NF", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_NFAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_CNPJDiferentes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_CNPJDiferentes(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_CNPJDiferentes", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_CNPJDiferentesAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_CNPJDiferentesPGRbyCNPJEmbarcad" +
            "or", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_CNPJDiferentesPGRbyCNPJEmbarcador(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, string EmbarcadorCNPJ_Formatado, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string Mercadoria, string Isca, string Isca_Tec, string Isca_Comunicacao, string EquipTo_Redundancia, string EquipTo_Redundancia_Tec, string EquipTo_Redundancia_Comunicacao, string Escolta_Placa, string Escolta_Tecnologia, string Escolta_Tecnologia_Codigo, string Escolta_Nomes_Agentes, string Escolta_Contato, int Tp_1_Distri_2_Coleta_3_Transfer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_CNPJDiferentesPGRbyCNPJEmbarcad" +
            "or", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, string EmbarcadorCNPJ_Formatado, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string Mercadoria, string Isca, string Isca_Tec, string Isca_Comunicacao, string EquipTo_Redundancia, string EquipTo_Redundancia_Tec, string EquipTo_Redundancia_Comunicacao, string Escolta_Placa, string Escolta_Tecnologia, string Escolta_Tecnologia_Codigo, string Escolta_Nomes_Agentes, string Escolta_Contato, int Tp_1_Distri_2_Coleta_3_Transfer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_CNPJEnderecosDiferentes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_CNPJEnderecosDiferentes(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string PlacasCarrocerias, string EnderecosDiversos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_CNPJEnderecosDiferentes", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_CNPJEnderecosDiferentesAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string PlacasCarrocerias, string EnderecosDiversos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/BaixaNF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int BaixaNF(int Empresa, int Usuario, string Senha, string Veiculo, string NF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/BaixaNF", ReplyAction="*")]
        System.Threading.Tasks.Task<int> BaixaNFAsync(int Empresa, int Usuario, string Senha, string Veiculo, string NF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindCity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DataTable FindCity(int Empresa, string Senha, string UF, string City);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindCity", ReplyAction="*")]
        System.Threading.Tasks.Task<DataTable> FindCityAsync(int Empresa, string Senha, string UF, string City);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindClienteEntrega", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DataTable FindClienteEntrega(int Empresa, string Senha, string CNPJ_CPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindClienteEntrega", ReplyAction="*")]
        System.Threading.Tasks.Task<DataTable> FindClienteEntregaAsync(int Empresa, string Senha, string CNPJ_CPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindCityByUF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string FindCityByUF(int Empresa, string Senha, string UF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindCityByUF", ReplyAction="*")]
        System.Threading.Tasks.Task<string> FindCityByUFAsync(int Empresa, string Senha, string UF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindCar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DataTable FindCar(int Empresa, string Senha, string Placa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindCar", ReplyAction="*")]
        System.Threading.Tasks.Task<DataTable> FindCarAsync(int Empresa, string Senha, string Placa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/TravelExist", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        bool TravelExist(int Empresa, int VeiculoID, int MotoristaID, string DataFim, string Origem, string Destino);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/TravelExist", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> TravelExistAsync(int Empresa, int VeiculoID, int MotoristaID, string DataFim, string Origem, string Destino);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindShipper", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string FindShipper(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindShipper", ReplyAction="*")]
        System.Threading.Tasks.Task<string> FindShipperAsync(int Empresa, string Senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindDriver", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DataTable FindDriver(int Empresa, string Senha, string CPFMotorista);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindDriver", ReplyAction="*")]
        System.Threading.Tasks.Task<DataTable> FindDriverAsync(int Empresa, string Senha, string CPFMotorista);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/PositionIntervals", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object[] PositionIntervals();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/PositionIntervals", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> PositionIntervalsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/GetKmRodado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string GetKmRodado(int Empresa, int Usuario, string Senha, string Motorista, string Veiculo, System.DateTime DataInicio, System.DateTime DataFim);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/GetKmRodado", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetKmRodadoAsync(int Empresa, int Usuario, string Senha, string Motorista, string Veiculo, System.DateTime DataInicio, System.DateTime DataFim);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/GetStatusSM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string GetStatusSM(int Empresa, int Usuario, string Senha, long ViagemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/GetStatusSM", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetStatusSMAsync(int Empresa, int Usuario, string Senha, long ViagemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM(string Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string observacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSMAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string observacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_Apolo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_Apolo(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string Produto, int TipoViagem, long CodOrigemRota, long CodDestinoRota);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_Apolo", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_ApoloAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string Produto, int TipoViagem, long CodOrigemRota, long CodDestinoRota);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/SaveCar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int SaveCar(long Empresa, string Senha, string Usuario, string Placa, string Frota, string Ano, string Cor, string Renavan, string Chassis, string TipoVeiculo, string Carroceria, string Modelo, string Equipamento, string Proprietario, string CPF, string Logradouro, int Numero, string Complemento, string Bairro, string Cidade, string UF, string CEP, string Vinculo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/SaveCar", ReplyAction="*")]
        System.Threading.Tasks.Task<int> SaveCarAsync(long Empresa, string Senha, string Usuario, string Placa, string Frota, string Ano, string Cor, string Renavan, string Chassis, string TipoVeiculo, string Carroceria, string Modelo, string Equipamento, string Proprietario, string CPF, string Logradouro, int Numero, string Complemento, string Bairro, string Cidade, string UF, string CEP, string Vinculo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindChecklst", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string FindChecklst(int Empresa, string Senha, string CodUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindChecklst", ReplyAction="*")]
        System.Threading.Tasks.Task<string> FindChecklstAsync(int Empresa, string Senha, string CodUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/SavePeople", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int SavePeople(long Empresa, string Senha, string Usuario, string TipoMotorista, string CPF, string Motoristas, System.DateTime Nascimento, string Logradouro, int Numero, string Bairro, string Complemento, string UF, string Cidade, string CEP, string Fone, string Celular, string RG, string OrgaoExpedidor, System.DateTime Expedicao, string CNH, string RegistroCNH, string Categoria, System.DateTime Vencimento, string Pai, string Mae, string RefPessoal1, string RefPessoal2, string FonePessoal1, string FonePessoal2, string RefComercial1, string RefComercial2, string FoneComercial1, string FoneComercial2, string Naturalidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/SavePeople", ReplyAction="*")]
        System.Threading.Tasks.Task<int> SavePeopleAsync(long Empresa, string Senha, string Usuario, string TipoMotorista, string CPF, string Motoristas, System.DateTime Nascimento, string Logradouro, int Numero, string Bairro, string Complemento, string UF, string Cidade, string CEP, string Fone, string Celular, string RG, string OrgaoExpedidor, System.DateTime Expedicao, string CNH, string RegistroCNH, string Categoria, System.DateTime Vencimento, string Pai, string Mae, string RefPessoal1, string RefPessoal2, string FonePessoal1, string FonePessoal2, string RefComercial1, string RefComercial2, string FoneComercial1, string FoneComercial2, string Naturalidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindShipperByCNPJCPF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string FindShipperByCNPJCPF(int Empresa, string Senha, string CNPJCPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/FindShipperByCNPJCPF", ReplyAction="*")]
        System.Threading.Tasks.Task<string> FindShipperByCNPJCPFAsync(int Empresa, string Senha, string CNPJCPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_NT_APPEntregas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_NT_APPEntregas(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string CNPJembarcador, string Produto, int TipoViagem, string xmlNotas, string CNPJCPFCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_NT_APPEntregas", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_NT_APPEntregasAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string CNPJembarcador, string Produto, int TipoViagem, string xmlNotas, string CNPJCPFCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenEntregas_APP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenEntregas_APP(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string EnderecoOrigem, string EnderecoDestino, string cepDestino, string valorCarga, string observacao, string CNPJembarcador, string NRnota, int TipoViagem, string xmlNotas, string CNPJCPFCliente, string PedidoReferencia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenEntregas_APP", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenEntregas_APPAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string EnderecoOrigem, string EnderecoDestino, string cepDestino, string valorCarga, string observacao, string CNPJembarcador, string NRnota, int TipoViagem, string xmlNotas, string CNPJCPFCliente, string PedidoReferencia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_Quality", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        long OpenSM_Quality(string Empresa, int Usuario, string Senha, string Xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.monytor.com.br/WSGeope/OpenSM_Quality", ReplyAction="*")]
        System.Threading.Tasks.Task<long> OpenSM_QualityAsync(string Empresa, int Usuario, string Senha, string Xml);
    }
}
