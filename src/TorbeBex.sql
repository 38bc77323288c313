CREATE TABLE clientes (
    clienteid int4 PRIMARY KEY,
    nome text,
    endereco text,
    cidade text,
    cep text
);
CREATE TABLE produtos (
    produtoid int4 PRIMARY KEY,
    nome text,
    descricao text,
    preco numeric(18,2),
    estoque int4
);
CREATE TABLE pedidos (
    pedidoid int4 PRIMARY KEY,
    clienteid int4 NOT NULL CONSTRAINT "FK_Pedidos_Clientes" REFERENCES clientes (clienteid),
    datapedido timestamp
);
CREATE TABLE detalhes (
    detalhesid int4 PRIMARY KEY,
    pedidoid int4 NOT NULL CONSTRAINT "FK_Detalhes_Pedidos" REFERENCES pedidos (pedidoid),
    produtoid int4 NOT NULL CONSTRAINT "FK_Detalhes_Produtos" REFERENCES produtos (produtoid),
    quantidade int4,
    preco numeric(18,2)
);
