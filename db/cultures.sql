-- The cultures that texts are written for (ResourceCultures), as the code looks them up by value: "nb" (bokmål, the base
-- culture: categories' captions, system texts, the API's category name import), and the languages a request or a PDF
-- footer asks for ("nn", "en", "se"). Run after db/eDocument.sql (db/create.sh).
INSERT INTO [dbo].[ResourceCultures] ([Id], [Value], [Caption]) VALUES ('2572A2F9-3C3E-4C7D-B3B7-1DBA49E71375', 'nb', 'Norsk bokmål')
INSERT INTO [dbo].[ResourceCultures] ([Id], [Value], [Caption]) VALUES ('C29E8D8B-7E6C-4E69-951B-112EA65F3B34', 'nn', 'Norsk nynorsk')
INSERT INTO [dbo].[ResourceCultures] ([Id], [Value], [Caption]) VALUES ('E93E4174-6396-49A9-BC5F-E779EE36746B', 'en', 'English')
INSERT INTO [dbo].[ResourceCultures] ([Id], [Value], [Caption]) VALUES ('742D3A96-332D-4861-9C51-6325624F7862', 'se', 'Davvisámegiella')
