namespace DrateVio.Virtual.Services.WS.GR.Monytor {
    using System.Data;
    using System.Threading.Tasks;
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WSGEOPESoapClient : System.ServiceModel.ClientBase<WSGEOPESoap>, WSGEOPESoap {
        
        public WSGEOPESoapClient() {
        }
        
        public WSGEOPESoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSGEOPESoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSGEOPESoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSGEOPESoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ShowDateTime() {
            return base.Channel.ShowDateTime();
        }
        
        public System.Threading.Tasks.Task<string> ShowDateTimeAsync() {
            return base.Channel.ShowDateTimeAsync();
        }
        
        public object[] AVL() {
            return base.Channel.AVL();
        }
        
        public System.Threading.Tasks.Task<object[]> AVLAsync() {
            return base.Channel.AVLAsync();
        }
        
        public object[] ListWork() {
            return base.Channel.ListWork();
        }
        
        public System.Threading.Tasks.Task<object[]> ListWorkAsync() {
            return base.Channel.ListWorkAsync();
        }
        
        public object[] TypeCars() {
            return base.Channel.TypeCars();
        }
        
        public System.Threading.Tasks.Task<object[]> TypeCarsAsync() {
            return base.Channel.TypeCarsAsync();
        }
        
        public string LastPosition(int Empresa, string Senha) {
            return base.Channel.LastPosition(Empresa, Senha);
        }
        
        public System.Threading.Tasks.Task<string> LastPositionAsync(int Empresa, string Senha) {
            return base.Channel.LastPositionAsync(Empresa, Senha);
        }
        
        public string Get_SMsByEmpresaID(int EmpresaID, string OperadorID, string senha) {
            return base.Channel.Get_SMsByEmpresaID(EmpresaID, OperadorID, senha);
        }
        
        public System.Threading.Tasks.Task<string> Get_SMsByEmpresaIDAsync(int EmpresaID, string OperadorID, string senha) {
            return base.Channel.Get_SMsByEmpresaIDAsync(EmpresaID, OperadorID, senha);
        }
        
        public string Drivers(int Empresa, string Senha) {
            return base.Channel.Drivers(Empresa, Senha);
        }
        
        public System.Threading.Tasks.Task<string> DriversAsync(int Empresa, string Senha) {
            return base.Channel.DriversAsync(Empresa, Senha);
        }
        
        public string PedidosByCliente(string EmpresaID, string Pwd, string Operador, string Cep_Origem, string EnderecoOrig, string Cep_Destino, string EnderecoDest, string Cliente, string Nr_Pedido, string Produto, string Peso, string Valor, string CodRetorno_Ini_1_Ret_5) {
            return base.Channel.PedidosByCliente(EmpresaID, Pwd, Operador, Cep_Origem, EnderecoOrig, Cep_Destino, EnderecoDest, Cliente, Nr_Pedido, Produto, Peso, Valor, CodRetorno_Ini_1_Ret_5);
        }
        
        public System.Threading.Tasks.Task<string> PedidosByClienteAsync(string EmpresaID, string Pwd, string Operador, string Cep_Origem, string EnderecoOrig, string Cep_Destino, string EnderecoDest, string Cliente, string Nr_Pedido, string Produto, string Peso, string Valor, string CodRetorno_Ini_1_Ret_5) {
            return base.Channel.PedidosByClienteAsync(EmpresaID, Pwd, Operador, Cep_Origem, EnderecoOrig, Cep_Destino, EnderecoDest, Cliente, Nr_Pedido, Produto, Peso, Valor, CodRetorno_Ini_1_Ret_5);
        }
        
        public string Cars(int Empresa, string Senha) {
            return base.Channel.Cars(Empresa, Senha);
        }
        
        public System.Threading.Tasks.Task<string> CarsAsync(int Empresa, string Senha) {
            return base.Channel.CarsAsync(Empresa, Senha);
        }
        
        public bool VerifyAccess(int Empresa, int Usuario, string Senha) {
            return base.Channel.VerifyAccess(Empresa, Usuario, Senha);
        }
        
        public System.Threading.Tasks.Task<bool> VerifyAccessAsync(int Empresa, int Usuario, string Senha) {
            return base.Channel.VerifyAccessAsync(Empresa, Usuario, Senha);
        }
        
        public string ReturnsShipping(int Empresa, string Senha, string Veiculo) {
            return base.Channel.ReturnsShipping(Empresa, Senha, Veiculo);
        }
        
        public System.Threading.Tasks.Task<string> ReturnsShippingAsync(int Empresa, string Senha, string Veiculo) {
            return base.Channel.ReturnsShippingAsync(Empresa, Senha, Veiculo);
        }
        
        public long OpenSM_NFRIGONOSSO(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string NrPedidos) {
            return base.Channel.OpenSM_NFRIGONOSSO(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador, NrPedidos);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_NFRIGONOSSOAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string NrPedidos) {
            return base.Channel.OpenSM_NFRIGONOSSOAsync(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador, NrPedidos);
        }
        
        public long OpenSM_NF(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador) {
            return base.Channel.OpenSM_NF(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_NFAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador) {
            return base.Channel.OpenSM_NFAsync(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador);
        }
        
        public long OpenSM_CNPJDiferentes(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3) {
            return base.Channel.OpenSM_CNPJDiferentes(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador, CNPJ1, ValorCNPJ1, CNPJ2, ValorCNPJ2, CNPJ3, ValorCNPJ3);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_CNPJDiferentesAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3) {
            return base.Channel.OpenSM_CNPJDiferentesAsync(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador, CNPJ1, ValorCNPJ1, CNPJ2, ValorCNPJ2, CNPJ3, ValorCNPJ3);
        }
        
        public long OpenSM_CNPJDiferentesPGRbyCNPJEmbarcador(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, string EmbarcadorCNPJ_Formatado, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string Mercadoria, string Isca, string Isca_Tec, string Isca_Comunicacao, string EquipTo_Redundancia, string EquipTo_Redundancia_Tec, string EquipTo_Redundancia_Comunicacao, string Escolta_Placa, string Escolta_Tecnologia, string Escolta_Tecnologia_Codigo, string Escolta_Nomes_Agentes, string Escolta_Contato, int Tp_1_Distri_2_Coleta_3_Transfer) {
            return base.Channel.OpenSM_CNPJDiferentesPGRbyCNPJEmbarcador(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, EmbarcadorCNPJ_Formatado, CNPJ1, ValorCNPJ1, CNPJ2, ValorCNPJ2, CNPJ3, ValorCNPJ3, Mercadoria, Isca, Isca_Tec, Isca_Comunicacao, EquipTo_Redundancia, EquipTo_Redundancia_Tec, EquipTo_Redundancia_Comunicacao, Escolta_Placa, Escolta_Tecnologia, Escolta_Tecnologia_Codigo, Escolta_Nomes_Agentes, Escolta_Contato, Tp_1_Distri_2_Coleta_3_Transfer);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, string EmbarcadorCNPJ_Formatado, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string Mercadoria, string Isca, string Isca_Tec, string Isca_Comunicacao, string EquipTo_Redundancia, string EquipTo_Redundancia_Tec, string EquipTo_Redundancia_Comunicacao, string Escolta_Placa, string Escolta_Tecnologia, string Escolta_Tecnologia_Codigo, string Escolta_Nomes_Agentes, string Escolta_Contato, int Tp_1_Distri_2_Coleta_3_Transfer) {
            return base.Channel.OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorAsync(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, EmbarcadorCNPJ_Formatado, CNPJ1, ValorCNPJ1, CNPJ2, ValorCNPJ2, CNPJ3, ValorCNPJ3, Mercadoria, Isca, Isca_Tec, Isca_Comunicacao, EquipTo_Redundancia, EquipTo_Redundancia_Tec, EquipTo_Redundancia_Comunicacao, Escolta_Placa, Escolta_Tecnologia, Escolta_Tecnologia_Codigo, Escolta_Nomes_Agentes, Escolta_Contato, Tp_1_Distri_2_Coleta_3_Transfer);
        }
        
        public long OpenSM_CNPJEnderecosDiferentes(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string PlacasCarrocerias, string EnderecosDiversos) {
            return base.Channel.OpenSM_CNPJEnderecosDiferentes(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador, CNPJ1, ValorCNPJ1, CNPJ2, ValorCNPJ2, CNPJ3, ValorCNPJ3, PlacasCarrocerias, EnderecosDiversos);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_CNPJEnderecosDiferentesAsync(int Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string Frete, string NF, string observacao, int Embarcador, string CNPJ1, string ValorCNPJ1, string CNPJ2, string ValorCNPJ2, string CNPJ3, string ValorCNPJ3, string PlacasCarrocerias, string EnderecosDiversos) {
            return base.Channel.OpenSM_CNPJEnderecosDiferentesAsync(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, Frete, NF, observacao, Embarcador, CNPJ1, ValorCNPJ1, CNPJ2, ValorCNPJ2, CNPJ3, ValorCNPJ3, PlacasCarrocerias, EnderecosDiversos);
        }
        
        public int BaixaNF(int Empresa, int Usuario, string Senha, string Veiculo, string NF) {
            return base.Channel.BaixaNF(Empresa, Usuario, Senha, Veiculo, NF);
        }
        
        public System.Threading.Tasks.Task<int> BaixaNFAsync(int Empresa, int Usuario, string Senha, string Veiculo, string NF) {
            return base.Channel.BaixaNFAsync(Empresa, Usuario, Senha, Veiculo, NF);
        }
        
        public System.Data.DataTable FindCity(int Empresa, string Senha, string UF, string City) {
            return base.Channel.FindCity(Empresa, Senha, UF, City);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> FindCityAsync(int Empresa, string Senha, string UF, string City) {
            return base.Channel.FindCityAsync(Empresa, Senha, UF, City);
        }
        
        public System.Data.DataTable FindClienteEntrega(int Empresa, string Senha, string CNPJ_CPF) {
            return base.Channel.FindClienteEntrega(Empresa, Senha, CNPJ_CPF);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> FindClienteEntregaAsync(int Empresa, string Senha, string CNPJ_CPF) {
            return base.Channel.FindClienteEntregaAsync(Empresa, Senha, CNPJ_CPF);
        }
        
        public string FindCityByUF(int Empresa, string Senha, string UF) {
            return base.Channel.FindCityByUF(Empresa, Senha, UF);
        }
        
        public System.Threading.Tasks.Task<string> FindCityByUFAsync(int Empresa, string Senha, string UF) {
            return base.Channel.FindCityByUFAsync(Empresa, Senha, UF);
        }
        
        public System.Data.DataTable FindCar(int Empresa, string Senha, string Placa) {
            return base.Channel.FindCar(Empresa, Senha, Placa);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> FindCarAsync(int Empresa, string Senha, string Placa) {
            return base.Channel.FindCarAsync(Empresa, Senha, Placa);
        }
        
        public bool TravelExist(int Empresa, int VeiculoID, int MotoristaID, string DataFim, string Origem, string Destino) {
            return base.Channel.TravelExist(Empresa, VeiculoID, MotoristaID, DataFim, Origem, Destino);
        }
        
        public System.Threading.Tasks.Task<bool> TravelExistAsync(int Empresa, int VeiculoID, int MotoristaID, string DataFim, string Origem, string Destino) {
            return base.Channel.TravelExistAsync(Empresa, VeiculoID, MotoristaID, DataFim, Origem, Destino);
        }
        
        public string FindShipper(int Empresa, string Senha) {
            return base.Channel.FindShipper(Empresa, Senha);
        }
        
        public System.Threading.Tasks.Task<string> FindShipperAsync(int Empresa, string Senha) {
            return base.Channel.FindShipperAsync(Empresa, Senha);
        }
        
        public System.Data.DataTable FindDriver(int Empresa, string Senha, string CPFMotorista) {
            return base.Channel.FindDriver(Empresa, Senha, CPFMotorista);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> FindDriverAsync(int Empresa, string Senha, string CPFMotorista) {
            return base.Channel.FindDriverAsync(Empresa, Senha, CPFMotorista);
        }
        
        public object[] PositionIntervals() {
            return base.Channel.PositionIntervals();
        }
        
        public System.Threading.Tasks.Task<object[]> PositionIntervalsAsync() {
            return base.Channel.PositionIntervalsAsync();
        }
        
        public string GetKmRodado(int Empresa, int Usuario, string Senha, string Motorista, string Veiculo, System.DateTime DataInicio, System.DateTime DataFim) {
            return base.Channel.GetKmRodado(Empresa, Usuario, Senha, Motorista, Veiculo, DataInicio, DataFim);
        }
        
        public System.Threading.Tasks.Task<string> GetKmRodadoAsync(int Empresa, int Usuario, string Senha, string Motorista, string Veiculo, System.DateTime DataInicio, System.DateTime DataFim) {
            return base.Channel.GetKmRodadoAsync(Empresa, Usuario, Senha, Motorista, Veiculo, DataInicio, DataFim);
        }
        
        public string GetStatusSM(int Empresa, int Usuario, string Senha, long ViagemID) {
            return base.Channel.GetStatusSM(Empresa, Usuario, Senha, ViagemID);
        }
        
        public System.Threading.Tasks.Task<string> GetStatusSMAsync(int Empresa, int Usuario, string Senha, long ViagemID) {
            return base.Channel.GetStatusSMAsync(Empresa, Usuario, Senha, ViagemID);
        }
        
        public long OpenSM(string Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string observacao) {
            return base.Channel.OpenSM(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, observacao);
        }
        
        public System.Threading.Tasks.Task<long> OpenSMAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Motorista, string dataInicio, string dataTermino, string cidadeOrigem, string ufOrigem, string logradouroOrigem, string cidadeDestino, string ufDestino, string logradouroDestino, int positionInterval, int numeroOrigem, int numeroDestino, string complementoOrigem, string complementoDestino, string bairroOrigem, string bairroDestino, string cepOrigem, string cepDestino, string valorCarga, string observacao) {
            return base.Channel.OpenSMAsync(Empresa, Usuario, Senha, Veiculo, Motorista, dataInicio, dataTermino, cidadeOrigem, ufOrigem, logradouroOrigem, cidadeDestino, ufDestino, logradouroDestino, positionInterval, numeroOrigem, numeroDestino, complementoOrigem, complementoDestino, bairroOrigem, bairroDestino, cepOrigem, cepDestino, valorCarga, observacao);
        }
        
        public long OpenSM_Apolo(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string Produto, int TipoViagem, long CodOrigemRota, long CodDestinoRota) {
            return base.Channel.OpenSM_Apolo(Empresa, Usuario, Senha, Veiculo, Carreta, Motorista, dataInicio, dataTermino, ufOrigem, cidadeOrigem, logradouroOrigem, numeroOrigem, complementoOrigem, bairroOrigem, cepOrigem, ufDestino, cidadeDestino, logradouroDestino, numeroDestino, complementoDestino, bairroDestino, cepDestino, valorCarga, observacao, embarcador, Produto, TipoViagem, CodOrigemRota, CodDestinoRota);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_ApoloAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string Produto, int TipoViagem, long CodOrigemRota, long CodDestinoRota) {
            return base.Channel.OpenSM_ApoloAsync(Empresa, Usuario, Senha, Veiculo, Carreta, Motorista, dataInicio, dataTermino, ufOrigem, cidadeOrigem, logradouroOrigem, numeroOrigem, complementoOrigem, bairroOrigem, cepOrigem, ufDestino, cidadeDestino, logradouroDestino, numeroDestino, complementoDestino, bairroDestino, cepDestino, valorCarga, observacao, embarcador, Produto, TipoViagem, CodOrigemRota, CodDestinoRota);
        }
        
        public int SaveCar(long Empresa, string Senha, string Usuario, string Placa, string Frota, string Ano, string Cor, string Renavan, string Chassis, string TipoVeiculo, string Carroceria, string Modelo, string Equipamento, string Proprietario, string CPF, string Logradouro, int Numero, string Complemento, string Bairro, string Cidade, string UF, string CEP, string Vinculo) {
            return base.Channel.SaveCar(Empresa, Senha, Usuario, Placa, Frota, Ano, Cor, Renavan, Chassis, TipoVeiculo, Carroceria, Modelo, Equipamento, Proprietario, CPF, Logradouro, Numero, Complemento, Bairro, Cidade, UF, CEP, Vinculo);
        }
        
        public System.Threading.Tasks.Task<int> SaveCarAsync(long Empresa, string Senha, string Usuario, string Placa, string Frota, string Ano, string Cor, string Renavan, string Chassis, string TipoVeiculo, string Carroceria, string Modelo, string Equipamento, string Proprietario, string CPF, string Logradouro, int Numero, string Complemento, string Bairro, string Cidade, string UF, string CEP, string Vinculo) {
            return base.Channel.SaveCarAsync(Empresa, Senha, Usuario, Placa, Frota, Ano, Cor, Renavan, Chassis, TipoVeiculo, Carroceria, Modelo, Equipamento, Proprietario, CPF, Logradouro, Numero, Complemento, Bairro, Cidade, UF, CEP, Vinculo);
        }
        
        public string FindChecklst(int Empresa, string Senha, string CodUnidade) {
            return base.Channel.FindChecklst(Empresa, Senha, CodUnidade);
        }
        
        public System.Threading.Tasks.Task<string> FindChecklstAsync(int Empresa, string Senha, string CodUnidade) {
            return base.Channel.FindChecklstAsync(Empresa, Senha, CodUnidade);
        }
        
        public int SavePeople(long Empresa, string Senha, string Usuario, string TipoMotorista, string CPF, string Motoristas, System.DateTime Nascimento, string Logradouro, int Numero, string Bairro, string Complemento, string UF, string Cidade, string CEP, string Fone, string Celular, string RG, string OrgaoExpedidor, System.DateTime Expedicao, string CNH, string RegistroCNH, string Categoria, System.DateTime Vencimento, string Pai, string Mae, string RefPessoal1, string RefPessoal2, string FonePessoal1, string FonePessoal2, string RefComercial1, string RefComercial2, string FoneComercial1, string FoneComercial2, string Naturalidade) {
            return base.Channel.SavePeople(Empresa, Senha, Usuario, TipoMotorista, CPF, Motoristas, Nascimento, Logradouro, Numero, Bairro, Complemento, UF, Cidade, CEP, Fone, Celular, RG, OrgaoExpedidor, Expedicao, CNH, RegistroCNH, Categoria, Vencimento, Pai, Mae, RefPessoal1, RefPessoal2, FonePessoal1, FonePessoal2, RefComercial1, RefComercial2, FoneComercial1, FoneComercial2, Naturalidade);
        }
        
        public System.Threading.Tasks.Task<int> SavePeopleAsync(long Empresa, string Senha, string Usuario, string TipoMotorista, string CPF, string Motoristas, System.DateTime Nascimento, string Logradouro, int Numero, string Bairro, string Complemento, string UF, string Cidade, string CEP, string Fone, string Celular, string RG, string OrgaoExpedidor, System.DateTime Expedicao, string CNH, string RegistroCNH, string Categoria, System.DateTime Vencimento, string Pai, string Mae, string RefPessoal1, string RefPessoal2, string FonePessoal1, string FonePessoal2, string RefComercial1, string RefComercial2, string FoneComercial1, string FoneComercial2, string Naturalidade) {
            return base.Channel.SavePeopleAsync(Empresa, Senha, Usuario, TipoMotorista, CPF, Motoristas, Nascimento, Logradouro, Numero, Bairro, Complemento, UF, Cidade, CEP, Fone, Celular, RG, OrgaoExpedidor, Expedicao, CNH, RegistroCNH, Categoria, Vencimento, Pai, Mae, RefPessoal1, RefPessoal2, FonePessoal1, FonePessoal2, RefComercial1, RefComercial2, FoneComercial1, FoneComercial2, Naturalidade);
        }
        
        public string FindShipperByCNPJCPF(int Empresa, string Senha, string CNPJCPF) {
            return base.Channel.FindShipperByCNPJCPF(Empresa, Senha, CNPJCPF);
        }
        
        public System.Threading.Tasks.Task<string> FindShipperByCNPJCPFAsync(int Empresa, string Senha, string CNPJCPF) {
            return base.Channel.FindShipperByCNPJCPFAsync(Empresa, Senha, CNPJCPF);
        }
        
        public long OpenSM_NT_APPEntregas(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string CNPJembarcador, string Produto, int TipoViagem, string xmlNotas, string CNPJCPFCliente) {
            return base.Channel.OpenSM_NT_APPEntregas(Empresa, Usuario, Senha, Veiculo, Carreta, Motorista, dataInicio, dataTermino, ufOrigem, cidadeOrigem, logradouroOrigem, numeroOrigem, complementoOrigem, bairroOrigem, cepOrigem, ufDestino, cidadeDestino, logradouroDestino, numeroDestino, complementoDestino, bairroDestino, cepDestino, valorCarga, observacao, embarcador, CNPJembarcador, Produto, TipoViagem, xmlNotas, CNPJCPFCliente);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_NT_APPEntregasAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string dataTermino, string ufOrigem, string cidadeOrigem, string logradouroOrigem, int numeroOrigem, string complementoOrigem, string bairroOrigem, string cepOrigem, string ufDestino, string cidadeDestino, string logradouroDestino, int numeroDestino, string complementoDestino, string bairroDestino, string cepDestino, string valorCarga, string observacao, long embarcador, string CNPJembarcador, string Produto, int TipoViagem, string xmlNotas, string CNPJCPFCliente) {
            return base.Channel.OpenSM_NT_APPEntregasAsync(Empresa, Usuario, Senha, Veiculo, Carreta, Motorista, dataInicio, dataTermino, ufOrigem, cidadeOrigem, logradouroOrigem, numeroOrigem, complementoOrigem, bairroOrigem, cepOrigem, ufDestino, cidadeDestino, logradouroDestino, numeroDestino, complementoDestino, bairroDestino, cepDestino, valorCarga, observacao, embarcador, CNPJembarcador, Produto, TipoViagem, xmlNotas, CNPJCPFCliente);
        }
        
        public long OpenEntregas_APP(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string EnderecoOrigem, string EnderecoDestino, string cepDestino, string valorCarga, string observacao, string CNPJembarcador, string NRnota, int TipoViagem, string xmlNotas, string CNPJCPFCliente, string PedidoReferencia) {
            return base.Channel.OpenEntregas_APP(Empresa, Usuario, Senha, Veiculo, Carreta, Motorista, dataInicio, EnderecoOrigem, EnderecoDestino, cepDestino, valorCarga, observacao, CNPJembarcador, NRnota, TipoViagem, xmlNotas, CNPJCPFCliente, PedidoReferencia);
        }
        
        public System.Threading.Tasks.Task<long> OpenEntregas_APPAsync(string Empresa, int Usuario, string Senha, string Veiculo, string Carreta, string Motorista, string dataInicio, string EnderecoOrigem, string EnderecoDestino, string cepDestino, string valorCarga, string observacao, string CNPJembarcador, string NRnota, int TipoViagem, string xmlNotas, string CNPJCPFCliente, string PedidoReferencia) {
            return base.Channel.OpenEntregas_APPAsync(Empresa, Usuario, Senha, Veiculo, Carreta, Motorista, dataInicio, EnderecoOrigem, EnderecoDestino, cepDestino, valorCarga, observacao, CNPJembarcador, NRnota, TipoViagem, xmlNotas, CNPJCPFCliente, PedidoReferencia);
        }
        
        public long OpenSM_Quality(string Empresa, int Usuario, string Senha, string Xml) {
            return base.Channel.OpenSM_Quality(Empresa, Usuario, Senha, Xml);
        }
        
        public System.Threading.Tasks.Task<long> OpenSM_QualityAsync(string Empresa, int Usuario, string Senha, string Xml) {
            return base.Channel.OpenSM_QualityAsync(Empresa, Usuario, Senha, Xml);
        }
    }
}
