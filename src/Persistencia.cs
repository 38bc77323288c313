/*
 * Maps four tables onto Entity Framework's ObjectContext and EntityObject model: clients, orders,
 * order lines and products. The assembly attributes above declare three one-to-many links, one
 * Cliente to many Pedido, one Pedido to many Detalhe and one Produto to many Detalhe.
 * TorbeBexEntities is the unit of work: it opens the connection, hands out one cached ObjectSet
 * per entity set and queues new objects for insertion. Every scalar setter in the entity classes
 * follows the same order: partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged, partial Changed hook, so the change tracker sees each write. Navigation
 * properties hold no fields of their own; they reach related objects through the
 * RelationshipManager by relationship and role name, and those strings must match the assembly
 * attributes exactly.
 */
using System;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("TorbeBexModel", "FK_Pedidos_Clientes", "Cliente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Persistencia.Cliente), "Pedido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Persistencia.Pedido), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("TorbeBexModel", "FK_Detalhes_Pedidos", "Pedidos", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Persistencia.Pedido), "Detalhes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Persistencia.Detalhe), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("TorbeBexModel", "FK_Detalhes_Produtos", "Produtos", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Persistencia.Produto), "Detalhes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Persistencia.Detalhe), true)]

namespace Persistencia
{
    #region Contextos
    
    /// <summary>
    /// Não há documentação disponível para esse tipo.
    /// </summary>
    public partial class TorbeBexEntities : global::System.Data.Objects.ObjectContext
    {
        #region Construtores Públicos
    	
        /// <summary>
        /// Inicializa um novo contexto de objeto <see cref="TorbeBexEntities"/>.
        /// </summary>
        public TorbeBexEntities() : 
                base("name=TorbeBexEntities", "TorbeBexEntities")
        {
            // With lazy loading on, the first read of a navigation property such as
            // Cliente.Pedidos or Detalhe.Produto on an attached entity queries the database for
            // the related rows, instead of returning only what is already in memory.
            this.ContextOptions.LazyLoadingEnabled = true;
            // OnContextCreated is a partial method, so if no other part of TorbeBexEntities gives
            // it a body the call compiles to nothing; any setup placed there runs after lazy
            // loading has been switched on.
            OnContextCreated();
        }

        /// <summary>
        /// Inicializa um novo contexto de objeto <see cref="TorbeBexEntities"/> usando a cadeia de conexão fornecida.
        /// </summary>
        public TorbeBexEntities(string connectionString) : 
                base(connectionString, "TorbeBexEntities")
        {
            // Same setup as the parameterless constructor, but the caller supplies the connection
            // string; the second base argument names the default container, which lets unqualified
            // set names such as "Clientes" resolve in CreateObjectSet and AddObject.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Inicializa um novo contexto de objeto <see cref="TorbeBexEntities"/>.
        /// </summary>
        public TorbeBexEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "TorbeBexEntities")
        {
            // Uses a connection the caller already built; lazy loading and the creation hook are
            // applied exactly as in the other two constructors, so all three give the same context
            // behaviour.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion
        #region Métodos Parciais

        /// <summary>
        /// Hook for extra setup from another part of this partial class; it takes no arguments and
        /// is called once, at the end of each constructor.
        /// </summary>
        partial void OnContextCreated();

        #endregion
    	#region Propriedades de conjunto de objeto parcial
        
        /// <summary>
        /// Não há documentação disponível para esse tipo.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Cliente> Clientes
        {
            get
            {
                // The set is created on the first read and cached in _Clientes, so every later
                // read of Clientes on this context returns the same ObjectSet instance.
                if ((this._Clientes == null))
                {
                    // "Clientes" must match the entity set name in the TorbeBexEntities container;
                    // a mismatch makes CreateObjectSet throw when the property is first read, not
                    // when the context is built.
                    this._Clientes = base.CreateObjectSet<Cliente>("Clientes");
                }
                return this._Clientes;
            }
        }
        /// <summary>
        /// Backing cache for Clientes; it stays null until the getter first runs and lives as long
        /// as the context.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<Cliente> _Clientes;
        
        /// <summary>
        /// Não há documentação disponível para esse tipo.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Detalhe> Detalhes
        {
            get
            {
                // Same create-once pattern as Clientes: the null check means CreateObjectSet runs
                // once per context for this set.
                if ((this._Detalhes == null))
                {
                    // The set name "Detalhes" is resolved against the default container given in
                    // the constructors.
                    this._Detalhes = base.CreateObjectSet<Detalhe>("Detalhes");
                }
                return this._Detalhes;
            }
        }
        private global::System.Data.Objects.ObjectSet<Detalhe> _Detalhes;
        
        /// <summary>
        /// Não há documentação disponível para esse tipo.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Pedido> Pedidos
        {
            get
            {
                // Created on first use and reused afterwards, so queries and AddObject calls
                // through Pedidos share one ObjectSet.
                if ((this._Pedidos == null))
                {
                    this._Pedidos = base.CreateObjectSet<Pedido>("Pedidos");
                }
                return this._Pedidos;
            }
        }
        private global::System.Data.Objects.ObjectSet<Pedido> _Pedidos;
        
        /// <summary>
        /// Não há documentação disponível para esse tipo.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Produto> Produtos
        {
            get
            {
                // Same create-once caching for products; a fresh context starts with _Produtos
                // null and builds it here on first read.
                if ((this._Produtos == null))
                {
                    this._Produtos = base.CreateObjectSet<Produto>("Produtos");
                }
                return this._Produtos;
            }
        }
        private global::System.Data.Objects.ObjectSet<Produto> _Produtos;

        #endregion
        #region Métodos AddTo
        
        /// <summary>
        /// Método de contexto obsoleto para o conjunto de entidades 'Clientes'.
        /// Use o método 'AddObject' de ObjectSet, por meio da propriedade Clientes.
        /// </summary>
        public void AddToClientes(Cliente cliente)
        {
            // AddObject puts the client in the Added state under the "Clientes" set; nothing is
            // written to the database until SaveChanges runs on this context.
            base.AddObject("Clientes", cliente);
        }
        
        /// <summary>
        /// Método de contexto obsoleto para o conjunto de entidades 'Detalhes'.
        /// Use o método 'AddObject' de ObjectSet, por meio da propriedade Detalhes.
        /// </summary>
        public void AddToDetalhes(Detalhe detalhe)
        {
            // Queues an order line for insertion; the set name is a string here, so it must stay
            // in step with the name used in the Detalhes property.
            base.AddObject("Detalhes", detalhe);
        }
        
        /// <summary>
        /// Método de contexto obsoleto para o conjunto de entidades 'Pedidos'.
        /// Use o método 'AddObject' de ObjectSet, por meio da propriedade Pedidos.
        /// </summary>
        public void AddToPedidos(Pedido pedido)
        {
            // Queues an order; related Detalhe objects already linked through Pedido.Detalhes are
            // attached along with it by the object graph rules of AddObject.
            base.AddObject("Pedidos", pedido);
        }
        
        /// <summary>
        /// Método de contexto obsoleto para o conjunto de entidades 'Produtos'.
        /// Use o método 'AddObject' de ObjectSet, por meio da propriedade Produtos.
        /// </summary>
        public void AddToProdutos(Produto produto)
        {
            // Queues a product under the "Produtos" set; it is inserted on the next SaveChanges.
            base.AddObject("Produtos", produto);
        }

        #endregion
    }
    #endregion
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TorbeBexModel", Name="Cliente")]
    public partial class Cliente : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Cliente object.
        /// </summary>
        /// <param name="clienteid">Initial value of the clienteid property.</param>
        public static Cliente CreateCliente(global::System.Int32 clienteid)
        {
            // Only the key is set; nome, endereco, cidade and cep stay null, which their
            // IsNullable=true mapping allows.
            Cliente cliente = new Cliente();
            cliente.clienteid = clienteid;
            return cliente;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 clienteid
        {
            get
            {
                return this._clienteid;
            }
            set
            {
                // Key setters skip all work when the value is unchanged, so assigning the same key
                // again fires no hooks and no change notifications; changing the key of an entity
                // the context already tracks is refused by the change tracker inside
                // ReportPropertyChanging.
                if (this._clienteid != value)
                {
                    // The Changing hook runs before the tracker is told anything, so an exception
                    // thrown there leaves both the field and the tracked state untouched.
                    this.OnclienteidChanging(value);
                    this.ReportPropertyChanging("clienteid");
                    // SetValidValue on a plain Int32 returns the value as given; it is kept so
                    // every setter has the same shape.
                    this._clienteid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reported after the field write so the tracker records the new value and
                    // marks clienteid modified.
                    this.ReportPropertyChanged("clienteid");
                    this.OnclienteidChanged();
                }
            }
        }
        private global::System.Int32 _clienteid;
        partial void OnclienteidChanging(global::System.Int32 value);
        partial void OnclienteidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome
        {
            get
            {
                return this._nome;
            }
            set
            {
                // Unlike the key setters, non-key setters have no equality check: assigning the
                // same string again still runs both hooks and reports a change.
                this.OnnomeChanging(value);
                this.ReportPropertyChanging("nome");
                // The true argument allows null, matching IsNullable=true; with false,
                // SetValidValue would throw on a null string.
                this._nome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("nome");
                this.OnnomeChanged();
            }
        }
        private global::System.String _nome;
        partial void OnnomeChanging(global::System.String value);
        partial void OnnomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String endereco
        {
            get
            {
                return this._endereco;
            }
            set
            {
                this.OnenderecoChanging(value);
                this.ReportPropertyChanging("endereco");
                // Same sequence as nome: hook, report changing, store through SetValidValue with
                // nulls allowed, report changed, hook.
                this._endereco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("endereco");
                this.OnenderecoChanged();
            }
        }
        private global::System.String _endereco;
        partial void OnenderecoChanging(global::System.String value);
        partial void OnenderecoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cidade
        {
            get
            {
                return this._cidade;
            }
            set
            {
                this.OncidadeChanging(value);
                this.ReportPropertyChanging("cidade");
                // Null is accepted here too, so a client may have no city.
                this._cidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("cidade");
                this.OncidadeChanged();
            }
        }
        private global::System.String _cidade;
        partial void OncidadeChanging(global::System.String value);
        partial void OncidadeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cep
        {
            get
            {
                return this._cep;
            }
            set
            {
                this.OncepChanging(value);
                this.ReportPropertyChanging("cep");
                // cep is stored as a string with nulls allowed; no format check happens in this
                // setter.
                this._cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("cep");
                this.OncepChanged();
            }
        }
        private global::System.String _cep;
        partial void OncepChanging(global::System.String value);
        partial void OncepChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TorbeBexModel", "FK_Pedidos_Clientes", "Pedido")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Pedido> Pedidos
        {
            get
            {
                // The collection is owned by the RelationshipManager, not by a field;
                // "TorbeBexModel.FK_Pedidos_Clientes" and role "Pedido" must match the assembly
                // attribute or this call throws. With lazy loading on, the first read on an
                // attached client loads its orders.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Pedido>("TorbeBexModel.FK_Pedidos_Clientes", "Pedido");
            }
            set
            {
                // A null assignment is ignored, so the collection cannot be cleared or detached by
                // setting it to null; remove items from it instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Pedido>("TorbeBexModel.FK_Pedidos_Clientes", "Pedido", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TorbeBexModel", Name="Detalhe")]
    public partial class Detalhe : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Detalhe object.
        /// </summary>
        /// <param name="detalhesid">Initial value of the detalhesid property.</param>
        /// <param name="pedidoid">Initial value of the pedidoid property.</param>
        /// <param name="produtoid">Initial value of the produtoid property.</param>
        public static Detalhe CreateDetalhe(global::System.Int32 detalhesid, global::System.Int32 pedidoid, global::System.Int32 produtoid)
        {
            // Sets the key and both foreign-key integers; quantidade and preco stay null and the
            // Pedido and Produto references are not loaded or set.
            Detalhe detalhe = new Detalhe();
            detalhe.detalhesid = detalhesid;
            detalhe.pedidoid = pedidoid;
            detalhe.produtoid = produtoid;
            return detalhe;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 detalhesid
        {
            get
            {
                return this._detalhesid;
            }
            set
            {
                // Same guard as every key setter: an equal value is a no-op, a different one on a
                // tracked entity is refused by the tracker.
                if (this._detalhesid != value)
                {
                    this.OndetalhesidChanging(value);
                    this.ReportPropertyChanging("detalhesid");
                    this._detalhesid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("detalhesid");
                    this.OndetalhesidChanged();
                }
            }
        }
        private global::System.Int32 _detalhesid;
        partial void OndetalhesidChanging(global::System.Int32 value);
        partial void OndetalhesidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 pedidoid
        {
            get
            {
                return this._pedidoid;
            }
            set
            {
                // pedidoid has no equality check, so reassigning the same order id still reports a
                // change; it is declared non-nullable, so an order line always carries an order
                // id.
                this.OnpedidoidChanging(value);
                this.ReportPropertyChanging("pedidoid");
                this._pedidoid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("pedidoid");
                this.OnpedidoidChanged();
            }
        }
        private global::System.Int32 _pedidoid;
        partial void OnpedidoidChanging(global::System.Int32 value);
        partial void OnpedidoidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 produtoid
        {
            get
            {
                return this._produtoid;
            }
            set
            {
                // produtoid follows the same sequence as pedidoid; being non-nullable, a line
                // without a product id is not representable.
                this.OnprodutoidChanging(value);
                this.ReportPropertyChanging("produtoid");
                this._produtoid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("produtoid");
                this.OnprodutoidChanged();
            }
        }
        private global::System.Int32 _produtoid;
        partial void OnprodutoidChanging(global::System.Int32 value);
        partial void OnprodutoidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> quantidade
        {
            get
            {
                return this._quantidade;
            }
            set
            {
                this.OnquantidadeChanging(value);
                this.ReportPropertyChanging("quantidade");
                // For Nullable<int>, SetValidValue passes null through unchanged, so a line may
                // exist with no quantity.
                this._quantidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("quantidade");
                this.OnquantidadeChanged();
            }
        }
        private Nullable<global::System.Int32> _quantidade;
        partial void OnquantidadeChanging(Nullable<global::System.Int32> value);
        partial void OnquantidadeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> preco
        {
            get
            {
                return this._preco;
            }
            set
            {
                this.OnprecoChanging(value);
                this.ReportPropertyChanging("preco");
                // preco on the line is separate from Produto.preco; this setter does not copy or
                // compare the two.
                this._preco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("preco");
                this.OnprecoChanged();
            }
        }
        private Nullable<global::System.Decimal> _preco;
        partial void OnprecoChanging(Nullable<global::System.Decimal> value);
        partial void OnprecoChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TorbeBexModel", "FK_Detalhes_Pedidos", "Pedidos")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pedido Pedido
        {
            get
            {
                // Reads Value from the EntityReference for role "Pedidos"; it is null when no
                // order is linked, and with lazy loading on an attached line loads its order on
                // first read.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Pedido>("TorbeBexModel.FK_Detalhes_Pedidos", "Pedidos").Value;
            }
            // Assigning Value links the line to the given order; assigning null removes the link
            // rather than being ignored.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Pedido>("TorbeBexModel.FK_Detalhes_Pedidos", "Pedidos").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Pedido> PedidoReference
        {
            get
            {
                // Returns the EntityReference itself, through which a caller can call Load or read
                // the EntityKey of the order without loading it; Browsable(false) keeps it out of
                // designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Pedido>("TorbeBexModel.FK_Detalhes_Pedidos", "Pedidos");
            }
            set
            {
                // Null is ignored; a non-null reference is installed as the one for this
                // relationship end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Pedido>("TorbeBexModel.FK_Detalhes_Pedidos", "Pedidos", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TorbeBexModel", "FK_Detalhes_Produtos", "Produtos")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Produto Produto
        {
            get
            {
                // Same lookup as Pedido but on FK_Detalhes_Produtos with role "Produtos"; returns
                // null when no product is linked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Produto>("TorbeBexModel.FK_Detalhes_Produtos", "Produtos").Value;
            }
            // Setting a product links the line to it through the relationship; null unlinks it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Produto>("TorbeBexModel.FK_Detalhes_Produtos", "Produtos").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Produto> ProdutoReference
        {
            get
            {
                // Exposes the raw product reference for explicit loading or key access without
                // touching Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Produto>("TorbeBexModel.FK_Detalhes_Produtos", "Produtos");
            }
            set
            {
                // A null assignment is skipped, so the existing reference object stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Produto>("TorbeBexModel.FK_Detalhes_Produtos", "Produtos", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TorbeBexModel", Name="Pedido")]
    public partial class Pedido : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Pedido object.
        /// </summary>
        /// <param name="pedidoid">Initial value of the pedidoid property.</param>
        /// <param name="clienteid">Initial value of the clienteid property.</param>
        public static Pedido CreatePedido(global::System.Int32 pedidoid, global::System.Int32 clienteid)
        {
            // Sets the order key and its client id; datapedido stays null and no Cliente object is
            // attached.
            Pedido pedido = new Pedido();
            pedido.pedidoid = pedidoid;
            pedido.clienteid = clienteid;
            return pedido;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 pedidoid
        {
            get
            {
                return this._pedidoid;
            }
            set
            {
                // Changing the key of a tracked order is refused by the tracker; assigning the
                // same value does nothing at all.
                if (this._pedidoid != value)
                {
                    this.OnpedidoidChanging(value);
                    this.ReportPropertyChanging("pedidoid");
                    this._pedidoid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("pedidoid");
                    this.OnpedidoidChanged();
                }
            }
        }
        private global::System.Int32 _pedidoid;
        partial void OnpedidoidChanging(global::System.Int32 value);
        partial void OnpedidoidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 clienteid
        {
            get
            {
                return this._clienteid;
            }
            set
            {
                // clienteid is non-nullable, so every order names a client id; no equality check,
                // so equal reassignment still reports a change.
                this.OnclienteidChanging(value);
                this.ReportPropertyChanging("clienteid");
                this._clienteid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("clienteid");
                this.OnclienteidChanged();
            }
        }
        private global::System.Int32 _clienteid;
        partial void OnclienteidChanging(global::System.Int32 value);
        partial void OnclienteidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> datapedido
        {
            get
            {
                return this._datapedido;
            }
            set
            {
                this.OndatapedidoChanging(value);
                this.ReportPropertyChanging("datapedido");
                // SetValidValue passes a null date through, so an order may have no date.
                this._datapedido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("datapedido");
                this.OndatapedidoChanged();
            }
        }
        private Nullable<global::System.DateTime> _datapedido;
        partial void OndatapedidoChanging(Nullable<global::System.DateTime> value);
        partial void OndatapedidoChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TorbeBexModel", "FK_Detalhes_Pedidos", "Detalhes")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Detalhe> Detalhes
        {
            get
            {
                // Order lines for this order come from the RelationshipManager under
                // FK_Detalhes_Pedidos, role "Detalhes"; with lazy loading on they are fetched on
                // first read of an attached order.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Detalhe>("TorbeBexModel.FK_Detalhes_Pedidos", "Detalhes");
            }
            set
            {
                // Null is ignored, so the lines collection cannot be replaced by null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Detalhe>("TorbeBexModel.FK_Detalhes_Pedidos", "Detalhes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TorbeBexModel", "FK_Pedidos_Clientes", "Cliente")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cliente Clientes
        {
            get
            {
                // Returns a single Cliente despite the plural name; it reads Value of the
                // reference for role "Cliente" and is null when no client is linked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Cliente>("TorbeBexModel.FK_Pedidos_Clientes", "Cliente").Value;
            }
            // Assigning a client links this order to it; assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Cliente>("TorbeBexModel.FK_Pedidos_Clientes", "Cliente").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Cliente> ClientesReference
        {
            get
            {
                // Gives access to the client reference itself, used to Load the client or read its
                // key without reading Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Cliente>("TorbeBexModel.FK_Pedidos_Clientes", "Cliente");
            }
            set
            {
                // A null assignment is skipped; a non-null reference becomes the one held for this
                // end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Cliente>("TorbeBexModel.FK_Pedidos_Clientes", "Cliente", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TorbeBexModel", Name="Produto")]
    public partial class Produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Produto object.
        /// </summary>
        /// <param name="produtoid">Initial value of the produtoid property.</param>
        public static Produto CreateProduto(global::System.Int32 produtoid)
        {
            // Sets only the key; nome, descricao, preco and estoque all start null.
            Produto produto = new Produto();
            produto.produtoid = produtoid;
            return produto;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 produtoid
        {
            get
            {
                return this._produtoid;
            }
            set
            {
                // Equal values skip the whole sequence; a different key on a tracked product is
                // refused by the change tracker.
                if (this._produtoid != value)
                {
                    this.OnprodutoidChanging(value);
                    this.ReportPropertyChanging("produtoid");
                    this._produtoid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("produtoid");
                    this.OnprodutoidChanged();
                }
            }
        }
        private global::System.Int32 _produtoid;
        partial void OnprodutoidChanging(global::System.Int32 value);
        partial void OnprodutoidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome
        {
            get
            {
                return this._nome;
            }
            set
            {
                this.OnnomeChanging(value);
                this.ReportPropertyChanging("nome");
                // Null is allowed, matching IsNullable=true on the mapping attribute.
                this._nome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("nome");
                this.OnnomeChanged();
            }
        }
        private global::System.String _nome;
        partial void OnnomeChanging(global::System.String value);
        partial void OnnomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String descricao
        {
            get
            {
                return this._descricao;
            }
            set
            {
                this.OndescricaoChanging(value);
                this.ReportPropertyChanging("descricao");
                // Same hook and report order as nome; a null description is stored as null.
                this._descricao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("descricao");
                this.OndescricaoChanged();
            }
        }
        private global::System.String _descricao;
        partial void OndescricaoChanging(global::System.String value);
        partial void OndescricaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> preco
        {
            get
            {
                return this._preco;
            }
            set
            {
                this.OnprecoChanging(value);
                this.ReportPropertyChanging("preco");
                // Nullable decimal passes through SetValidValue unchanged, so a product may have
                // no price.
                this._preco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("preco");
                this.OnprecoChanged();
            }
        }
        private Nullable<global::System.Decimal> _preco;
        partial void OnprecoChanging(Nullable<global::System.Decimal> value);
        partial void OnprecoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> estoque
        {
            get
            {
                return this._estoque;
            }
            set
            {
                this.OnestoqueChanging(value);
                this.ReportPropertyChanging("estoque");
                // estoque is a nullable int with no range check here, so negative or null stock
                // values are stored as given.
                this._estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("estoque");
                this.OnestoqueChanged();
            }
        }
        private Nullable<global::System.Int32> _estoque;
        partial void OnestoqueChanging(Nullable<global::System.Int32> value);
        partial void OnestoqueChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TorbeBexModel", "FK_Detalhes_Produtos", "Detalhes")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Detalhe> Detalhes
        {
            get
            {
                // Lists the order lines that reference this product through FK_Detalhes_Produtos,
                // role "Detalhes"; loaded lazily on first read of an attached product.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Detalhe>("TorbeBexModel.FK_Detalhes_Produtos", "Detalhes");
            }
            set
            {
                // Null assignments are ignored, as for every collection navigation property in
                // these entities.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Detalhe>("TorbeBexModel.FK_Detalhes_Produtos", "Detalhes", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
