-- DialogBase: dictionary of the dialogue box ("You:" / "Al:"), read by PhraseClass, AnalysisClass,
-- AnswerClass and MainForm.addWordsInComboMe through connectionDialog.

-- Command phrases: ID_Command is the number CommandClass.runCommand carries out. A request equal to
-- Command (ru-RU) or Command_en (en-US) runs it at once; otherwise its words are matched through
-- 2CompositionCommand, whose IDCommand is this table's ID.
CREATE TABLE [2Command] (ID INTEGER PRIMARY KEY AUTOINCREMENT, ID_Command INT, Command TEXT COLLATE NOCASE, Command_en TEXT COLLATE NOCASE);
INSERT INTO [2Command] (ID, ID_Command, Command, Command_en) VALUES
(1, 1, 'добавить', 'add'),
(2, 1, 'добавить вещь', 'add thing'),
(3, 2, 'соединить', 'join'),
(4, 3, 'изменить', 'change'),
(5, 4, 'передать', 'send'),
(6, 5, 'разделить', 'split'),
(7, 6, 'удалить', 'delete'),
(8, 7, 'изменить свойство', 'change property'),
(9, 8, 'сменить пользователя', 'change user'),
(10, 9, 'поля', 'fields'),
(11, 10, 'подключить базы', 'connect databases'),
(12, 11, 'экспорт', 'export'),
(13, 12, 'очистить план', 'clear plan'),
(14, 13, 'очистить базу', 'clear base'),
(15, 14, 'выход', 'exit'),
(16, 14, 'закрыть программу', 'close program'),
(17, 15, 'запомнить', 'remember'),
(18, 16, 'забыть', 'forget'),
(19, 17, 'автозамена', 'autoreplace'),
(20, 18, 'настроить автодействия', 'configure autoactions'),
(21, 19, 'выполнить автодействия', 'execute autoactions'),
(22, 20, 'открыть файл', 'open file'),
(23, 21, 'добавить файл', 'add file'),
(24, 22, 'удалить файл', 'delete file'),
(25, 23, 'путь к файлу', 'file location'),
(26, 24, 'начальное положение', 'initial position'),
(27, 25, 'фильтр', 'filter'),
(28, 26, 'показать все', 'show all'),
(29, 26, 'отменить фильтр', 'cancel filter'),
(30, 27, 'карантин', 'quarantine'),
(31, 28, 'папки', 'folders'),
(32, 29, 'уровень вверх', 'level up'),
(33, 30, 'уровень вниз', 'level down'),
(34, 31, 'факт', 'fact'),
(35, 32, 'план', 'plan'),
(36, 33, 'прошлые вещи', 'past things'),
(37, 34, 'будущие вещи', 'future things'),
(38, 35, 'действие поступления', 'action of flow'),
(39, 36, 'действие выбытия', 'action of disposal'),
(40, 37, 'настройки', 'settings'),
(41, 38, 'таблица', 'table'),
(42, 39, 'иконки', 'icons'),
(43, 40, 'заменить картинку', 'replace image'),
(44, 41, 'служебное меню', 'service menu'),
(45, 42, 'помощь', 'help'),
(46, 43, 'форум', 'forum'),
(47, 44, 'о программе', 'about program'),
(48, 45, 'убрать папки', 'hide folders'),
(49, 46, 'вещи', 'things'),
(50, 47, 'действия', 'actions'),
(51, 48, 'меню база', 'base menu'),
(52, 49, 'включить автосоединение', 'turn on autojoin'),
(53, 50, 'отключить автосоединение', 'turn off autojoin'),
(54, 51, 'показать проценты', 'show percent'),
(55, 52, 'убрать проценты', 'hide percent'),
(56, 53, 'показать пустые строки', 'show empty rows'),
(57, 54, 'убрать пустые строки', 'hide empty rows'),
(58, 55, 'план и факт вместе', 'plan and fact together'),
(59, 56, 'план и факт отдельно', 'plan and fact separately'),
(60, 57, 'короткий оборот', 'short turnover'),
(61, 58, 'полный оборот', 'full turnover'),
(62, 59, 'включить прошедшее', 'turn on past'),
(63, 60, 'отключить прошедшее', 'turn off past'),
(64, 61, 'включить поступление', 'turn on income'),
(65, 62, 'отключить поступление', 'turn off income'),
(66, 63, 'включить выбытие', 'turn on outgo'),
(67, 64, 'отключить выбытие', 'turn off outgo'),
(68, 65, 'включить выполнение', 'turn on execution'),
(69, 66, 'отключить выполнение', 'turn off execution'),
(70, 67, 'включить текущее', 'turn on current'),
(71, 68, 'отключить текущее', 'turn off current'),
(72, 69, 'включить приход', 'turn on inflow'),
(73, 70, 'отключить приход', 'turn off inflow'),
(74, 71, 'включить расход', 'turn on outflow'),
(75, 72, 'отключить расход', 'turn off outflow'),
(76, 73, 'включить итого', 'turn on total'),
(77, 74, 'отключить итого', 'turn off total'),
(78, 75, 'включить осталось', 'turn on remaining'),
(79, 76, 'отключить осталось', 'turn off remaining'),
(80, 77, 'одинарный щелчок', 'single click'),
(81, 78, 'двойной щелчок', 'double click'),
(82, 79, 'включить автодействия', 'turn on autoactions'),
(83, 80, 'отключить автодействия', 'turn off autoactions'),
(84, 81, 'включить значок файла', 'turn on file icon'),
(85, 82, 'отключить значок файла', 'turn off file icon'),
(86, 85, 'отключить дату', 'turn off date'),
(87, 86, 'показать год', 'show year'),
(88, 87, 'показать год и месяц', 'show year and month'),
(89, 88, 'показать дату', 'show date'),
(90, 89, 'показать часы', 'show hours'),
(91, 90, 'полная дата', 'full date'),
(92, 91, 'день назад', 'day back'),
(93, 92, 'два дня назад', 'two days back'),
(94, 93, 'день вперед', 'day forward'),
(95, 94, 'два дня вперед', 'two days forward'),
(96, 95, 'месяц вперед', 'month forward'),
(97, 96, 'месяц назад', 'month back'),
(98, 97, 'неделя назад', 'week back'),
(99, 98, 'неделя вперед', 'week forward'),
(100, 99, 'год назад', 'year back'),
(101, 100, 'год вперед', 'year forward'),
(102, 101, 'журнал событий', 'event log'),
(103, 102, 'час назад', 'hour back'),
(104, 103, 'час вперед', 'hour forward'),
(105, 104, 'минута назад', 'minute back'),
(106, 105, 'минута вперед', 'minute forward'),
(107, 106, 'сортировать по возрастанию', 'sort ascending'),
(108, 107, 'сортировать по убыванию', 'sort descending'),
(109, 108, 'начальный элемент', 'first element'),
(110, 109, 'конечный элемент', 'last element'),
(111, 110, 'принять', 'accept'),
(112, 111, 'отказать', 'refuse'),
(113, 112, 'выделить все', 'select all'),
(114, 113, 'только прошедшее', 'only past'),
(115, 114, 'только выполнение', 'only execution'),
(116, 115, 'только поступление', 'only income'),
(117, 116, 'только выбытие', 'only outgo'),
(118, 117, 'только текущее', 'only current'),
(119, 118, 'только осталось', 'only remaining'),
(120, 119, 'только итого', 'only total'),
(121, 120, 'только приход', 'only inflow'),
(122, 121, 'только расход', 'only outflow'),
(123, 122, 'все показания', 'all readings'),
(124, 123, 'импорт', 'import'),
(125, 124, 'персональный сайт', 'personal site'),
(126, 125, 'включить регистрацию изменений', 'turn on change registration'),
(127, 126, 'отключить регистрацию изменений', 'turn off change registration'),
(128, 127, 'включить только друзей', 'turn on only friends'),
(129, 128, 'отключить только друзей', 'turn off only friends'),
(130, 129, 'проверить почту', 'check mail'),
(131, 130, 'включить отсутствующие картинки', 'turn on missing images'),
(132, 131, 'отключить отсутствующие картинки', 'turn off missing images'),
(133, 132, 'включить отказные поля', 'turn on refused fields'),
(134, 133, 'отключить отказные поля', 'turn off refused fields'),
(135, 134, 'показать добавления', 'show additions'),
(136, 135, 'показать соединения', 'show joins'),
(137, 136, 'показать изменения', 'show changes'),
(138, 137, 'показать передачи', 'show sendings'),
(139, 138, 'показать получения', 'show receipts'),
(140, 139, 'показать разделения', 'show splits'),
(141, 140, 'показать удаления', 'show deletions'),
(142, 141, 'показать добавленные ссылки', 'show added links'),
(143, 142, 'показать удаленные ссылки', 'show deleted links');

-- Words (Lang 0 ru, 1 en). A typed word that is not a Word is split into the longest Root it starts
-- with (MainForm.identicRootList) and an ending, which must be in 2WordEnding with Type = Ending.
CREATE TABLE [2Words] (ID INTEGER PRIMARY KEY AUTOINCREMENT, Word TEXT COLLATE NOCASE, Lang INT, Root TEXT COLLATE NOCASE, Ending INT);
INSERT INTO [2Words] (ID, Word, Lang, Root, Ending) VALUES
(1, 'добавить', 0, 'добав', 1),
(2, 'вещи', 0, 'вещ', 7),
(3, 'соединить', 0, 'соедин', 1),
(4, 'изменить', 0, 'измен', 1),
(5, 'передать', 0, 'перед', 2),
(6, 'разделить', 0, 'раздел', 1),
(7, 'удалить', 0, 'удал', 1),
(8, 'свойство', 0, NULL, NULL),
(9, 'сменить', 0, 'смен', 1),
(10, 'пользователя', 0, NULL, NULL),
(11, 'поля', 0, NULL, NULL),
(12, 'подключить', 0, 'подключ', 1),
(13, 'база', 0, 'баз', 6),
(14, 'экспорт', 0, 'экспорт', 5),
(15, 'очистить', 0, 'очист', 1),
(16, 'план', 0, 'план', 5),
(17, 'выход', 0, NULL, NULL),
(18, 'закрыть', 0, 'закр', 3),
(19, 'программа', 0, 'программ', 6),
(20, 'запомнить', 0, 'запомн', 1),
(21, 'забыть', 0, NULL, NULL),
(22, 'автозамена', 0, NULL, NULL),
(23, 'настроить', 0, 'настро', 1),
(24, 'автодействия', 0, NULL, NULL),
(25, 'выполнить', 0, 'выполн', 1),
(26, 'открыть', 0, 'откр', 3),
(27, 'файл', 0, 'файл', 5),
(28, 'путь', 0, NULL, NULL),
(29, 'к', 0, NULL, NULL),
(30, 'начальное', 0, NULL, NULL),
(31, 'положение', 0, NULL, NULL),
(32, 'фильтр', 0, 'фильтр', 5),
(33, 'показать', 0, 'пока', 12),
(34, 'все', 0, 'вс', 9),
(35, 'отменить', 0, 'отмен', 1),
(36, 'карантин', 0, 'карантин', 5),
(37, 'папки', 0, 'папк', 6),
(38, 'уровень', 0, NULL, NULL),
(39, 'вверх', 0, NULL, NULL),
(40, 'вниз', 0, NULL, NULL),
(41, 'факт', 0, 'факт', 5),
(42, 'прошлые', 0, NULL, NULL),
(43, 'будущие', 0, NULL, NULL),
(44, 'действие', 0, NULL, NULL),
(45, 'поступления', 0, NULL, NULL),
(46, 'выбытия', 0, NULL, NULL),
(47, 'настройки', 0, 'настройк', 6),
(48, 'таблица', 0, 'таблиц', 6),
(49, 'иконки', 0, 'иконк', 6),
(50, 'заменить', 0, 'замен', 1),
(51, 'картинка', 0, 'картинк', 6),
(52, 'служебное', 0, NULL, NULL),
(53, 'меню', 0, NULL, NULL),
(54, 'помощь', 0, NULL, NULL),
(55, 'форум', 0, NULL, NULL),
(56, 'о', 0, NULL, NULL),
(57, 'убрать', 0, NULL, NULL),
(58, 'действия', 0, 'действи', 8),
(59, 'включить', 0, 'включ', 1),
(60, 'автосоединение', 0, NULL, NULL),
(61, 'отключить', 0, 'отключ', 1),
(62, 'проценты', 0, NULL, NULL),
(63, 'пустые', 0, NULL, NULL),
(64, 'строки', 0, NULL, NULL),
(65, 'и', 0, NULL, NULL),
(66, 'вместе', 0, NULL, NULL),
(67, 'отдельно', 0, NULL, NULL),
(68, 'короткий', 0, NULL, NULL),
(69, 'оборот', 0, NULL, NULL),
(70, 'полный', 0, NULL, NULL),
(71, 'прошедшее', 0, NULL, NULL),
(72, 'поступление', 0, NULL, NULL),
(73, 'выбытие', 0, NULL, NULL),
(74, 'выполнение', 0, NULL, NULL),
(75, 'текущее', 0, NULL, NULL),
(76, 'приход', 0, NULL, NULL),
(77, 'расход', 0, NULL, NULL),
(78, 'итого', 0, NULL, NULL),
(79, 'осталось', 0, NULL, NULL),
(80, 'одинарный', 0, NULL, NULL),
(81, 'щелчок', 0, NULL, NULL),
(82, 'двойной', 0, NULL, NULL),
(83, 'значок', 0, NULL, NULL),
(84, 'дата', 0, 'дат', 6),
(85, 'год', 0, NULL, NULL),
(86, 'месяц', 0, NULL, NULL),
(87, 'часы', 0, NULL, NULL),
(88, 'полная', 0, NULL, NULL),
(89, 'день', 0, NULL, NULL),
(90, 'назад', 0, NULL, NULL),
(91, 'два', 0, NULL, NULL),
(92, 'дня', 0, NULL, NULL),
(93, 'вперед', 0, 'впер', 10),
(94, 'неделя', 0, NULL, NULL),
(95, 'журнал', 0, NULL, NULL),
(96, 'событий', 0, NULL, NULL),
(97, 'час', 0, NULL, NULL),
(98, 'минута', 0, NULL, NULL),
(99, 'сортировать', 0, 'сортир', 4),
(100, 'по', 0, NULL, NULL),
(101, 'возрастанию', 0, NULL, NULL),
(102, 'убыванию', 0, NULL, NULL),
(103, 'начальный', 0, NULL, NULL),
(104, 'элемент', 0, NULL, NULL),
(105, 'конечный', 0, NULL, NULL),
(106, 'принять', 0, NULL, NULL),
(107, 'отказать', 0, NULL, NULL),
(108, 'выделить', 0, 'выдел', 1),
(109, 'только', 0, NULL, NULL),
(110, 'показания', 0, NULL, NULL),
(111, 'импорт', 0, 'импорт', 5),
(112, 'персональный', 0, NULL, NULL),
(113, 'сайт', 0, NULL, NULL),
(114, 'регистрацию', 0, NULL, NULL),
(115, 'изменений', 0, NULL, NULL),
(116, 'друзей', 0, NULL, NULL),
(117, 'проверить', 0, 'провер', 1),
(118, 'почту', 0, NULL, NULL),
(119, 'отсутствующие', 0, NULL, NULL),
(120, 'отказные', 0, NULL, NULL),
(121, 'добавления', 0, NULL, NULL),
(122, 'соединения', 0, NULL, NULL),
(123, 'изменения', 0, NULL, NULL),
(124, 'передачи', 0, NULL, NULL),
(125, 'получения', 0, NULL, NULL),
(126, 'разделения', 0, NULL, NULL),
(127, 'удаления', 0, NULL, NULL),
(128, 'добавленные', 0, NULL, NULL),
(129, 'ссылки', 0, NULL, NULL),
(130, 'удаленные', 0, NULL, NULL),
(131, 'add', 1, 'add', 11),
(132, 'things', 1, 'thing', 11),
(133, 'join', 1, 'join', 11),
(134, 'change', 1, 'change', 11),
(135, 'send', 1, 'send', 11),
(136, 'split', 1, 'split', 11),
(137, 'delete', 1, 'delete', 11),
(138, 'property', 1, NULL, NULL),
(139, 'user', 1, NULL, NULL),
(140, 'fields', 1, NULL, NULL),
(141, 'connect', 1, NULL, NULL),
(142, 'databases', 1, NULL, NULL),
(143, 'export', 1, NULL, NULL),
(144, 'clear', 1, NULL, NULL),
(145, 'plan', 1, NULL, NULL),
(146, 'base', 1, NULL, NULL),
(147, 'exit', 1, NULL, NULL),
(148, 'close', 1, NULL, NULL),
(149, 'program', 1, NULL, NULL),
(150, 'remember', 1, NULL, NULL),
(151, 'forget', 1, NULL, NULL),
(152, 'autoreplace', 1, NULL, NULL),
(153, 'configure', 1, NULL, NULL),
(154, 'autoactions', 1, NULL, NULL),
(155, 'execute', 1, NULL, NULL),
(156, 'open', 1, NULL, NULL),
(157, 'file', 1, 'file', 11),
(158, 'location', 1, NULL, NULL),
(159, 'initial', 1, NULL, NULL),
(160, 'position', 1, NULL, NULL),
(161, 'filter', 1, 'filter', 11),
(162, 'show', 1, 'show', 11),
(163, 'all', 1, NULL, NULL),
(164, 'cancel', 1, NULL, NULL),
(165, 'quarantine', 1, NULL, NULL),
(166, 'folders', 1, 'folder', 11),
(167, 'level', 1, NULL, NULL),
(168, 'up', 1, NULL, NULL),
(169, 'down', 1, NULL, NULL),
(170, 'fact', 1, NULL, NULL),
(171, 'past', 1, NULL, NULL),
(172, 'future', 1, NULL, NULL),
(173, 'action', 1, NULL, NULL),
(174, 'of', 1, NULL, NULL),
(175, 'flow', 1, NULL, NULL),
(176, 'disposal', 1, NULL, NULL),
(177, 'settings', 1, 'setting', 11),
(178, 'table', 1, NULL, NULL),
(179, 'icons', 1, 'icon', 11),
(180, 'replace', 1, NULL, NULL),
(181, 'image', 1, NULL, NULL),
(182, 'service', 1, NULL, NULL),
(183, 'menu', 1, NULL, NULL),
(184, 'help', 1, NULL, NULL),
(185, 'forum', 1, NULL, NULL),
(186, 'about', 1, NULL, NULL),
(187, 'hide', 1, NULL, NULL),
(188, 'actions', 1, 'action', 11),
(189, 'turn', 1, NULL, NULL),
(190, 'on', 1, NULL, NULL),
(191, 'autojoin', 1, NULL, NULL),
(192, 'off', 1, NULL, NULL),
(193, 'percent', 1, NULL, NULL),
(194, 'empty', 1, NULL, NULL),
(195, 'rows', 1, NULL, NULL),
(196, 'and', 1, NULL, NULL),
(197, 'together', 1, NULL, NULL),
(198, 'separately', 1, NULL, NULL),
(199, 'short', 1, NULL, NULL),
(200, 'turnover', 1, NULL, NULL),
(201, 'full', 1, NULL, NULL),
(202, 'income', 1, NULL, NULL),
(203, 'outgo', 1, NULL, NULL),
(204, 'execution', 1, NULL, NULL),
(205, 'current', 1, NULL, NULL),
(206, 'inflow', 1, NULL, NULL),
(207, 'outflow', 1, NULL, NULL),
(208, 'total', 1, NULL, NULL),
(209, 'remaining', 1, NULL, NULL),
(210, 'single', 1, NULL, NULL),
(211, 'click', 1, NULL, NULL),
(212, 'double', 1, NULL, NULL),
(213, 'icon', 1, NULL, NULL),
(214, 'date', 1, NULL, NULL),
(215, 'year', 1, NULL, NULL),
(216, 'month', 1, NULL, NULL),
(217, 'hours', 1, NULL, NULL),
(218, 'day', 1, NULL, NULL),
(219, 'back', 1, NULL, NULL),
(220, 'two', 1, NULL, NULL),
(221, 'days', 1, NULL, NULL),
(222, 'forward', 1, NULL, NULL),
(223, 'week', 1, NULL, NULL),
(224, 'event', 1, NULL, NULL),
(225, 'log', 1, NULL, NULL),
(226, 'hour', 1, NULL, NULL),
(227, 'minute', 1, NULL, NULL),
(228, 'sort', 1, NULL, NULL),
(229, 'ascending', 1, NULL, NULL),
(230, 'descending', 1, NULL, NULL),
(231, 'first', 1, NULL, NULL),
(232, 'element', 1, NULL, NULL),
(233, 'last', 1, NULL, NULL),
(234, 'accept', 1, NULL, NULL),
(235, 'refuse', 1, NULL, NULL),
(236, 'select', 1, NULL, NULL),
(237, 'only', 1, NULL, NULL),
(238, 'readings', 1, NULL, NULL),
(239, 'import', 1, NULL, NULL),
(240, 'personal', 1, NULL, NULL),
(241, 'site', 1, NULL, NULL),
(242, 'registration', 1, NULL, NULL),
(243, 'friends', 1, NULL, NULL),
(244, 'check', 1, NULL, NULL),
(245, 'mail', 1, NULL, NULL),
(246, 'missing', 1, NULL, NULL),
(247, 'images', 1, NULL, NULL),
(248, 'refused', 1, NULL, NULL),
(249, 'additions', 1, NULL, NULL),
(250, 'joins', 1, NULL, NULL),
(251, 'changes', 1, NULL, NULL),
(252, 'sendings', 1, NULL, NULL),
(253, 'receipts', 1, NULL, NULL),
(254, 'splits', 1, NULL, NULL),
(255, 'deletions', 1, NULL, NULL),
(256, 'added', 1, NULL, NULL),
(257, 'links', 1, NULL, NULL),
(258, 'deleted', 1, NULL, NULL),
(259, 'создать', 0, NULL, NULL),
(260, 'убери', 0, NULL, NULL),
(261, 'выключить', 0, 'выключ', 1),
(262, 'выйти', 0, NULL, NULL),
(263, 'create', 1, NULL, NULL),
(264, 'quit', 1, NULL, NULL),
(265, 'remove', 1, NULL, NULL);

CREATE TABLE [2WordEnding] (ID INTEGER PRIMARY KEY AUTOINCREMENT, Ending TEXT COLLATE NOCASE, Type INT);
INSERT INTO [2WordEnding] (Ending, Type) VALUES
('ить', 1), ('и', 1), ('ите', 1), ('ь', 1), ('ьте', 1), ('ю', 1), ('им', 1), ('ишь', 1), ('ит', 1), ('й', 1), ('йте', 1),
('ать', 2), ('ай', 2), ('айте', 2), ('аю', 2), ('аем', 2), ('ает', 2),
('ыть', 3), ('ой', 3), ('ойте', 3), ('ою', 3),
('овать', 4), ('уй', 4), ('уйте', 4), ('ую', 4),
('а', 5), ('у', 5), ('ом', 5), ('е', 5), ('ы', 5), ('ов', 5), ('ам', 5), ('ами', 5), ('ах', 5),
('а', 6), ('ы', 6), ('и', 6), ('у', 6), ('ой', 6), ('е', 6), ('ам', 6), ('ами', 6), ('ах', 6),
('ь', 7), ('и', 7), ('ей', 7), ('ам', 7), ('ами', 7), ('ах', 7),
('е', 8), ('я', 8), ('й', 8), ('ю', 8), ('ем', 8), ('ям', 8), ('ями', 8), ('ях', 8),
('е', 9), ('ё', 9),
('ед', 10), ('ёд', 10),
('s', 11), ('es', 11), ('ed', 11), ('d', 11), ('ing', 11),
('зать', 12), ('жи', 12), ('жите', 12), ('зывай', 12), ('зывать', 12);

-- Each pair once (AnalysisClass reads both directions): добавить = создать, убрать = убери, отключить = выключить, выход = выйти, add = create, exit = quit, delete = remove.
CREATE TABLE [2Synonims] (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDMainWord INT, IDSynonim INT);
INSERT INTO [2Synonims] (IDMainWord, IDSynonim) VALUES
(1, 259), (57, 260), (61, 261), (17, 262), (131, 263), (147, 264), (137, 265);

-- The words of each 2Command row, per language; a request matches a row when its words are exactly
-- that row's words.
CREATE TABLE [2CompositionCommand] (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDWord INT, IDCommand INT, Lang INT);
INSERT INTO [2CompositionCommand] (IDWord, IDCommand, Lang) VALUES
(1, 1, 0), -- 1 добавить
(1, 2, 0), (2, 2, 0), -- 1 добавить вещь
(3, 3, 0), -- 2 соединить
(4, 4, 0), -- 3 изменить
(5, 5, 0), -- 4 передать
(6, 6, 0), -- 5 разделить
(7, 7, 0), -- 6 удалить
(4, 8, 0), (8, 8, 0), -- 7 изменить свойство
(9, 9, 0), (10, 9, 0), -- 8 сменить пользователя
(11, 10, 0), -- 9 поля
(12, 11, 0), (13, 11, 0), -- 10 подключить базы
(14, 12, 0), -- 11 экспорт
(15, 13, 0), (16, 13, 0), -- 12 очистить план
(15, 14, 0), (13, 14, 0), -- 13 очистить базу
(17, 15, 0), -- 14 выход
(18, 16, 0), (19, 16, 0), -- 14 закрыть программу
(20, 17, 0), -- 15 запомнить
(21, 18, 0), -- 16 забыть
(22, 19, 0), -- 17 автозамена
(23, 20, 0), (24, 20, 0), -- 18 настроить автодействия
(25, 21, 0), (24, 21, 0), -- 19 выполнить автодействия
(26, 22, 0), (27, 22, 0), -- 20 открыть файл
(1, 23, 0), (27, 23, 0), -- 21 добавить файл
(7, 24, 0), (27, 24, 0), -- 22 удалить файл
(28, 25, 0), (29, 25, 0), (27, 25, 0), -- 23 путь к файлу
(30, 26, 0), (31, 26, 0), -- 24 начальное положение
(32, 27, 0), -- 25 фильтр
(33, 28, 0), (34, 28, 0), -- 26 показать все
(35, 29, 0), (32, 29, 0), -- 26 отменить фильтр
(36, 30, 0), -- 27 карантин
(37, 31, 0), -- 28 папки
(38, 32, 0), (39, 32, 0), -- 29 уровень вверх
(38, 33, 0), (40, 33, 0), -- 30 уровень вниз
(41, 34, 0), -- 31 факт
(16, 35, 0), -- 32 план
(42, 36, 0), (2, 36, 0), -- 33 прошлые вещи
(43, 37, 0), (2, 37, 0), -- 34 будущие вещи
(44, 38, 0), (45, 38, 0), -- 35 действие поступления
(44, 39, 0), (46, 39, 0), -- 36 действие выбытия
(47, 40, 0), -- 37 настройки
(48, 41, 0), -- 38 таблица
(49, 42, 0), -- 39 иконки
(50, 43, 0), (51, 43, 0), -- 40 заменить картинку
(52, 44, 0), (53, 44, 0), -- 41 служебное меню
(54, 45, 0), -- 42 помощь
(55, 46, 0), -- 43 форум
(56, 47, 0), (19, 47, 0), -- 44 о программе
(57, 48, 0), (37, 48, 0), -- 45 убрать папки
(2, 49, 0), -- 46 вещи
(58, 50, 0), -- 47 действия
(53, 51, 0), (13, 51, 0), -- 48 меню база
(59, 52, 0), (60, 52, 0), -- 49 включить автосоединение
(61, 53, 0), (60, 53, 0), -- 50 отключить автосоединение
(33, 54, 0), (62, 54, 0), -- 51 показать проценты
(57, 55, 0), (62, 55, 0), -- 52 убрать проценты
(33, 56, 0), (63, 56, 0), (64, 56, 0), -- 53 показать пустые строки
(57, 57, 0), (63, 57, 0), (64, 57, 0), -- 54 убрать пустые строки
(16, 58, 0), (65, 58, 0), (41, 58, 0), (66, 58, 0), -- 55 план и факт вместе
(16, 59, 0), (65, 59, 0), (41, 59, 0), (67, 59, 0), -- 56 план и факт отдельно
(68, 60, 0), (69, 60, 0), -- 57 короткий оборот
(70, 61, 0), (69, 61, 0), -- 58 полный оборот
(59, 62, 0), (71, 62, 0), -- 59 включить прошедшее
(61, 63, 0), (71, 63, 0), -- 60 отключить прошедшее
(59, 64, 0), (72, 64, 0), -- 61 включить поступление
(61, 65, 0), (72, 65, 0), -- 62 отключить поступление
(59, 66, 0), (73, 66, 0), -- 63 включить выбытие
(61, 67, 0), (73, 67, 0), -- 64 отключить выбытие
(59, 68, 0), (74, 68, 0), -- 65 включить выполнение
(61, 69, 0), (74, 69, 0), -- 66 отключить выполнение
(59, 70, 0), (75, 70, 0), -- 67 включить текущее
(61, 71, 0), (75, 71, 0), -- 68 отключить текущее
(59, 72, 0), (76, 72, 0), -- 69 включить приход
(61, 73, 0), (76, 73, 0), -- 70 отключить приход
(59, 74, 0), (77, 74, 0), -- 71 включить расход
(61, 75, 0), (77, 75, 0), -- 72 отключить расход
(59, 76, 0), (78, 76, 0), -- 73 включить итого
(61, 77, 0), (78, 77, 0), -- 74 отключить итого
(59, 78, 0), (79, 78, 0), -- 75 включить осталось
(61, 79, 0), (79, 79, 0), -- 76 отключить осталось
(80, 80, 0), (81, 80, 0), -- 77 одинарный щелчок
(82, 81, 0), (81, 81, 0), -- 78 двойной щелчок
(59, 82, 0), (24, 82, 0), -- 79 включить автодействия
(61, 83, 0), (24, 83, 0), -- 80 отключить автодействия
(59, 84, 0), (83, 84, 0), (27, 84, 0), -- 81 включить значок файла
(61, 85, 0), (83, 85, 0), (27, 85, 0), -- 82 отключить значок файла
(61, 86, 0), (84, 86, 0), -- 85 отключить дату
(33, 87, 0), (85, 87, 0), -- 86 показать год
(33, 88, 0), (85, 88, 0), (65, 88, 0), (86, 88, 0), -- 87 показать год и месяц
(33, 89, 0), (84, 89, 0), -- 88 показать дату
(33, 90, 0), (87, 90, 0), -- 89 показать часы
(88, 91, 0), (84, 91, 0), -- 90 полная дата
(89, 92, 0), (90, 92, 0), -- 91 день назад
(91, 93, 0), (92, 93, 0), (90, 93, 0), -- 92 два дня назад
(89, 94, 0), (93, 94, 0), -- 93 день вперед
(91, 95, 0), (92, 95, 0), (93, 95, 0), -- 94 два дня вперед
(86, 96, 0), (93, 96, 0), -- 95 месяц вперед
(86, 97, 0), (90, 97, 0), -- 96 месяц назад
(94, 98, 0), (90, 98, 0), -- 97 неделя назад
(94, 99, 0), (93, 99, 0), -- 98 неделя вперед
(85, 100, 0), (90, 100, 0), -- 99 год назад
(85, 101, 0), (93, 101, 0), -- 100 год вперед
(95, 102, 0), (96, 102, 0), -- 101 журнал событий
(97, 103, 0), (90, 103, 0), -- 102 час назад
(97, 104, 0), (93, 104, 0), -- 103 час вперед
(98, 105, 0), (90, 105, 0), -- 104 минута назад
(98, 106, 0), (93, 106, 0), -- 105 минута вперед
(99, 107, 0), (100, 107, 0), (101, 107, 0), -- 106 сортировать по возрастанию
(99, 108, 0), (100, 108, 0), (102, 108, 0), -- 107 сортировать по убыванию
(103, 109, 0), (104, 109, 0), -- 108 начальный элемент
(105, 110, 0), (104, 110, 0), -- 109 конечный элемент
(106, 111, 0), -- 110 принять
(107, 112, 0), -- 111 отказать
(108, 113, 0), (34, 113, 0), -- 112 выделить все
(109, 114, 0), (71, 114, 0), -- 113 только прошедшее
(109, 115, 0), (74, 115, 0), -- 114 только выполнение
(109, 116, 0), (72, 116, 0), -- 115 только поступление
(109, 117, 0), (73, 117, 0), -- 116 только выбытие
(109, 118, 0), (75, 118, 0), -- 117 только текущее
(109, 119, 0), (79, 119, 0), -- 118 только осталось
(109, 120, 0), (78, 120, 0), -- 119 только итого
(109, 121, 0), (76, 121, 0), -- 120 только приход
(109, 122, 0), (77, 122, 0), -- 121 только расход
(34, 123, 0), (110, 123, 0), -- 122 все показания
(111, 124, 0), -- 123 импорт
(112, 125, 0), (113, 125, 0), -- 124 персональный сайт
(59, 126, 0), (114, 126, 0), (115, 126, 0), -- 125 включить регистрацию изменений
(61, 127, 0), (114, 127, 0), (115, 127, 0), -- 126 отключить регистрацию изменений
(59, 128, 0), (109, 128, 0), (116, 128, 0), -- 127 включить только друзей
(61, 129, 0), (109, 129, 0), (116, 129, 0), -- 128 отключить только друзей
(117, 130, 0), (118, 130, 0), -- 129 проверить почту
(59, 131, 0), (119, 131, 0), (51, 131, 0), -- 130 включить отсутствующие картинки
(61, 132, 0), (119, 132, 0), (51, 132, 0), -- 131 отключить отсутствующие картинки
(59, 133, 0), (120, 133, 0), (11, 133, 0), -- 132 включить отказные поля
(61, 134, 0), (120, 134, 0), (11, 134, 0), -- 133 отключить отказные поля
(33, 135, 0), (121, 135, 0), -- 134 показать добавления
(33, 136, 0), (122, 136, 0), -- 135 показать соединения
(33, 137, 0), (123, 137, 0), -- 136 показать изменения
(33, 138, 0), (124, 138, 0), -- 137 показать передачи
(33, 139, 0), (125, 139, 0), -- 138 показать получения
(33, 140, 0), (126, 140, 0), -- 139 показать разделения
(33, 141, 0), (127, 141, 0), -- 140 показать удаления
(33, 142, 0), (128, 142, 0), (129, 142, 0), -- 141 показать добавленные ссылки
(33, 143, 0), (130, 143, 0), (129, 143, 0), -- 142 показать удаленные ссылки
(131, 1, 1), -- 1 add
(131, 2, 1), (132, 2, 1), -- 1 add thing
(133, 3, 1), -- 2 join
(134, 4, 1), -- 3 change
(135, 5, 1), -- 4 send
(136, 6, 1), -- 5 split
(137, 7, 1), -- 6 delete
(134, 8, 1), (138, 8, 1), -- 7 change property
(134, 9, 1), (139, 9, 1), -- 8 change user
(140, 10, 1), -- 9 fields
(141, 11, 1), (142, 11, 1), -- 10 connect databases
(143, 12, 1), -- 11 export
(144, 13, 1), (145, 13, 1), -- 12 clear plan
(144, 14, 1), (146, 14, 1), -- 13 clear base
(147, 15, 1), -- 14 exit
(148, 16, 1), (149, 16, 1), -- 14 close program
(150, 17, 1), -- 15 remember
(151, 18, 1), -- 16 forget
(152, 19, 1), -- 17 autoreplace
(153, 20, 1), (154, 20, 1), -- 18 configure autoactions
(155, 21, 1), (154, 21, 1), -- 19 execute autoactions
(156, 22, 1), (157, 22, 1), -- 20 open file
(131, 23, 1), (157, 23, 1), -- 21 add file
(137, 24, 1), (157, 24, 1), -- 22 delete file
(157, 25, 1), (158, 25, 1), -- 23 file location
(159, 26, 1), (160, 26, 1), -- 24 initial position
(161, 27, 1), -- 25 filter
(162, 28, 1), (163, 28, 1), -- 26 show all
(164, 29, 1), (161, 29, 1), -- 26 cancel filter
(165, 30, 1), -- 27 quarantine
(166, 31, 1), -- 28 folders
(167, 32, 1), (168, 32, 1), -- 29 level up
(167, 33, 1), (169, 33, 1), -- 30 level down
(170, 34, 1), -- 31 fact
(145, 35, 1), -- 32 plan
(171, 36, 1), (132, 36, 1), -- 33 past things
(172, 37, 1), (132, 37, 1), -- 34 future things
(173, 38, 1), (174, 38, 1), (175, 38, 1), -- 35 action of flow
(173, 39, 1), (174, 39, 1), (176, 39, 1), -- 36 action of disposal
(177, 40, 1), -- 37 settings
(178, 41, 1), -- 38 table
(179, 42, 1), -- 39 icons
(180, 43, 1), (181, 43, 1), -- 40 replace image
(182, 44, 1), (183, 44, 1), -- 41 service menu
(184, 45, 1), -- 42 help
(185, 46, 1), -- 43 forum
(186, 47, 1), (149, 47, 1), -- 44 about program
(187, 48, 1), (166, 48, 1), -- 45 hide folders
(132, 49, 1), -- 46 things
(188, 50, 1), -- 47 actions
(146, 51, 1), (183, 51, 1), -- 48 base menu
(189, 52, 1), (190, 52, 1), (191, 52, 1), -- 49 turn on autojoin
(189, 53, 1), (192, 53, 1), (191, 53, 1), -- 50 turn off autojoin
(162, 54, 1), (193, 54, 1), -- 51 show percent
(187, 55, 1), (193, 55, 1), -- 52 hide percent
(162, 56, 1), (194, 56, 1), (195, 56, 1), -- 53 show empty rows
(187, 57, 1), (194, 57, 1), (195, 57, 1), -- 54 hide empty rows
(145, 58, 1), (196, 58, 1), (170, 58, 1), (197, 58, 1), -- 55 plan and fact together
(145, 59, 1), (196, 59, 1), (170, 59, 1), (198, 59, 1), -- 56 plan and fact separately
(199, 60, 1), (200, 60, 1), -- 57 short turnover
(201, 61, 1), (200, 61, 1), -- 58 full turnover
(189, 62, 1), (190, 62, 1), (171, 62, 1), -- 59 turn on past
(189, 63, 1), (192, 63, 1), (171, 63, 1), -- 60 turn off past
(189, 64, 1), (190, 64, 1), (202, 64, 1), -- 61 turn on income
(189, 65, 1), (192, 65, 1), (202, 65, 1), -- 62 turn off income
(189, 66, 1), (190, 66, 1), (203, 66, 1), -- 63 turn on outgo
(189, 67, 1), (192, 67, 1), (203, 67, 1), -- 64 turn off outgo
(189, 68, 1), (190, 68, 1), (204, 68, 1), -- 65 turn on execution
(189, 69, 1), (192, 69, 1), (204, 69, 1), -- 66 turn off execution
(189, 70, 1), (190, 70, 1), (205, 70, 1), -- 67 turn on current
(189, 71, 1), (192, 71, 1), (205, 71, 1), -- 68 turn off current
(189, 72, 1), (190, 72, 1), (206, 72, 1), -- 69 turn on inflow
(189, 73, 1), (192, 73, 1), (206, 73, 1), -- 70 turn off inflow
(189, 74, 1), (190, 74, 1), (207, 74, 1), -- 71 turn on outflow
(189, 75, 1), (192, 75, 1), (207, 75, 1), -- 72 turn off outflow
(189, 76, 1), (190, 76, 1), (208, 76, 1), -- 73 turn on total
(189, 77, 1), (192, 77, 1), (208, 77, 1), -- 74 turn off total
(189, 78, 1), (190, 78, 1), (209, 78, 1), -- 75 turn on remaining
(189, 79, 1), (192, 79, 1), (209, 79, 1), -- 76 turn off remaining
(210, 80, 1), (211, 80, 1), -- 77 single click
(212, 81, 1), (211, 81, 1), -- 78 double click
(189, 82, 1), (190, 82, 1), (154, 82, 1), -- 79 turn on autoactions
(189, 83, 1), (192, 83, 1), (154, 83, 1), -- 80 turn off autoactions
(189, 84, 1), (190, 84, 1), (157, 84, 1), (213, 84, 1), -- 81 turn on file icon
(189, 85, 1), (192, 85, 1), (157, 85, 1), (213, 85, 1), -- 82 turn off file icon
(189, 86, 1), (192, 86, 1), (214, 86, 1), -- 85 turn off date
(162, 87, 1), (215, 87, 1), -- 86 show year
(162, 88, 1), (215, 88, 1), (196, 88, 1), (216, 88, 1), -- 87 show year and month
(162, 89, 1), (214, 89, 1), -- 88 show date
(162, 90, 1), (217, 90, 1), -- 89 show hours
(201, 91, 1), (214, 91, 1), -- 90 full date
(218, 92, 1), (219, 92, 1), -- 91 day back
(220, 93, 1), (221, 93, 1), (219, 93, 1), -- 92 two days back
(218, 94, 1), (222, 94, 1), -- 93 day forward
(220, 95, 1), (221, 95, 1), (222, 95, 1), -- 94 two days forward
(216, 96, 1), (222, 96, 1), -- 95 month forward
(216, 97, 1), (219, 97, 1), -- 96 month back
(223, 98, 1), (219, 98, 1), -- 97 week back
(223, 99, 1), (222, 99, 1), -- 98 week forward
(215, 100, 1), (219, 100, 1), -- 99 year back
(215, 101, 1), (222, 101, 1), -- 100 year forward
(224, 102, 1), (225, 102, 1), -- 101 event log
(226, 103, 1), (219, 103, 1), -- 102 hour back
(226, 104, 1), (222, 104, 1), -- 103 hour forward
(227, 105, 1), (219, 105, 1), -- 104 minute back
(227, 106, 1), (222, 106, 1), -- 105 minute forward
(228, 107, 1), (229, 107, 1), -- 106 sort ascending
(228, 108, 1), (230, 108, 1), -- 107 sort descending
(231, 109, 1), (232, 109, 1), -- 108 first element
(233, 110, 1), (232, 110, 1), -- 109 last element
(234, 111, 1), -- 110 accept
(235, 112, 1), -- 111 refuse
(236, 113, 1), (163, 113, 1), -- 112 select all
(237, 114, 1), (171, 114, 1), -- 113 only past
(237, 115, 1), (204, 115, 1), -- 114 only execution
(237, 116, 1), (202, 116, 1), -- 115 only income
(237, 117, 1), (203, 117, 1), -- 116 only outgo
(237, 118, 1), (205, 118, 1), -- 117 only current
(237, 119, 1), (209, 119, 1), -- 118 only remaining
(237, 120, 1), (208, 120, 1), -- 119 only total
(237, 121, 1), (206, 121, 1), -- 120 only inflow
(237, 122, 1), (207, 122, 1), -- 121 only outflow
(163, 123, 1), (238, 123, 1), -- 122 all readings
(239, 124, 1), -- 123 import
(240, 125, 1), (241, 125, 1), -- 124 personal site
(189, 126, 1), (190, 126, 1), (134, 126, 1), (242, 126, 1), -- 125 turn on change registration
(189, 127, 1), (192, 127, 1), (134, 127, 1), (242, 127, 1), -- 126 turn off change registration
(189, 128, 1), (190, 128, 1), (237, 128, 1), (243, 128, 1), -- 127 turn on only friends
(189, 129, 1), (192, 129, 1), (237, 129, 1), (243, 129, 1), -- 128 turn off only friends
(244, 130, 1), (245, 130, 1), -- 129 check mail
(189, 131, 1), (190, 131, 1), (246, 131, 1), (247, 131, 1), -- 130 turn on missing images
(189, 132, 1), (192, 132, 1), (246, 132, 1), (247, 132, 1), -- 131 turn off missing images
(189, 133, 1), (190, 133, 1), (248, 133, 1), (140, 133, 1), -- 132 turn on refused fields
(189, 134, 1), (192, 134, 1), (248, 134, 1), (140, 134, 1), -- 133 turn off refused fields
(162, 135, 1), (249, 135, 1), -- 134 show additions
(162, 136, 1), (250, 136, 1), -- 135 show joins
(162, 137, 1), (251, 137, 1), -- 136 show changes
(162, 138, 1), (252, 138, 1), -- 137 show sendings
(162, 139, 1), (253, 139, 1), -- 138 show receipts
(162, 140, 1), (254, 140, 1), -- 139 show splits
(162, 141, 1), (255, 141, 1), -- 140 show deletions
(162, 142, 1), (256, 142, 1), (257, 142, 1), -- 141 show added links
(162, 143, 1), (258, 143, 1), (257, 143, 1); -- 142 show deleted links

-- Phrase before the last word of a request; IDType picks what AnalysisClass.findOptionWithParameters
-- does with that last word (1 user, 2 measure, 3 filter rows, 4 first tree column, 5/6 actions/things
-- from a sender, 7 actions sent to a receiver).
CREATE TABLE partCommandVariant (ID INTEGER PRIMARY KEY AUTOINCREMENT, TextAnswer TEXT COLLATE NOCASE, Lang INT, IDType INT);
INSERT INTO partCommandVariant (TextAnswer, Lang, IDType) VALUES
('пользователь', 0, 1),
('user', 1, 1),
('мера', 0, 2),
('measure', 1, 2),
('найти', 0, 3),
('find', 1, 3),
('группировать по', 0, 4),
('group by', 1, 4),
('действия от', 0, 5),
('actions from', 1, 5),
('вещи от', 0, 6),
('things from', 1, 6),
('действия для', 0, 7),
('actions for', 1, 7);

-- Report columns that "sort <column>" may name (FactPlan 0 fact, 1 plan).
CREATE TABLE ReportColumns (ID INTEGER PRIMARY KEY AUTOINCREMENT, FactPlan INT, NameColumn_rus TEXT COLLATE NOCASE, NameColumn_en TEXT COLLATE NOCASE, NameColumnBase TEXT COLLATE NOCASE);
INSERT INTO ReportColumns (FactPlan, NameColumn_rus, NameColumn_en, NameColumnBase) VALUES
(0, 'Прошедшее', 'Past', 'Report1'),
(0, 'Поступление', 'Income', 'Report2'),
(0, 'Выбытие', 'Outgo', 'Report3'),
(0, 'Выполнение', 'Execution', 'Report4'),
(0, 'Текущее', 'Current', 'Report5'),
(0, 'Приход', 'Inflow', 'Report6'),
(0, 'Расход', 'Outflow', 'Report7'),
(0, 'Итого', 'Total', 'Report8'),
(0, 'Осталось', 'Remaining', 'Report9'),
(1, 'Прошедшее', 'Past', 'Report1Plan'),
(1, 'Поступление', 'Income', 'Report2Plan'),
(1, 'Выбытие', 'Outgo', 'Report3Plan'),
(1, 'Выполнение', 'Execution', 'Report4Plan'),
(1, 'Текущее', 'Current', 'Report5Plan'),
(1, 'Приход', 'Inflow', 'Report6Plan'),
(1, 'Расход', 'Outflow', 'Report7Plan'),
(1, 'Итого', 'Total', 'Report8Plan'),
(1, 'Осталось', 'Remaining', 'Report9Plan');

-- Answers shown in textBoxAl; AnswerClass picks one of the rows of an IDType at random.
CREATE TABLE AnswerVariant (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDType INT, TextAnswer_rus TEXT COLLATE NOCASE, TextAnswer_en TEXT COLLATE NOCASE);
INSERT INTO AnswerVariant (IDType, TextAnswer_rus, TextAnswer_en) VALUES
(1, 'Готово.', 'Done.'),
(1, 'Сделано.', 'It is done.'),
(2, 'Здравствуйте! Я не понял запрос, скажите иначе.', 'Hello! I did not understand the request, please put it another way.'),
(4, 'Сначала выделите вещь.', 'Select a thing first.'),
(5, 'Выделите только одну вещь.', 'Select only one thing.'),
(6, 'Для соединения выделите больше одной вещи.', 'Select more than one thing to join.'),
(7, 'Накопитель уже пуст.', 'The collector is already empty.'),
(8, 'Сейчас нечего поместить в накопитель.', 'There is nothing to put in the collector now.'),
(9, 'Нет файла, который можно открыть.', 'There is no file to open.'),
(10, 'Сейчас нельзя добавить ссылку на файл.', 'A file link cannot be added now.'),
(11, 'Нет ссылки на файл, которую можно удалить.', 'There is no file link to remove.'),
(12, 'Нет файла, расположение которого можно показать.', 'There is no file whose location can be shown.'),
(13, 'Фильтр не задан.', 'No filter is set.'),
(14, 'Вещей в карантине нет.', 'There are no things in quarantine.'),
(15, 'Папки уже включены.', 'Folders are already on.'),
(16, 'Папки уже выключены.', 'Folders are already off.'),
(17, 'Сначала включите папки.', 'Turn the folders on first.'),
(18, 'Выше уровня нет.', 'There is no level above.'),
(19, 'Ниже уровня нет.', 'There is no level below.'),
(20, 'Выделите одну папку.', 'Select one folder.'),
(21, 'Этот режим уже включён.', 'This mode is already on.'),
(22, 'Сначала выделите вещь или действие.', 'Select a thing or an action first.'),
(23, 'Сначала перейдите к списку вещей или действий.', 'Go to the list of things or actions first.'),
(24, 'Этот вид уже включён.', 'This view is already on.'),
(25, 'Картинку можно заменить только в режиме иконок.', 'The image can be replaced only in the icons view.'),
(26, 'Этот экран уже открыт.', 'This screen is already open.'),
(27, 'Уже так и есть.', 'It is already so.'),
(28, 'Выделите вещь, чтобы заменить её картинку.', 'Select a thing to replace its image.'),
(29, 'Автосоединение включено.', 'Automatic joining is on.'),
(30, 'Выполняю...', 'Working...'),
(31, 'Эта дата уже выбрана.', 'This date is already shown.'),
(32, 'Такой даты нет.', 'There is no such date.'),
(33, 'Дата вне допустимого диапазона.', 'The date is out of range.'),
(34, 'Журнал событий не ведётся.', 'The event log is not kept.'),
(35, 'Сначала выберите колонку.', 'Select a column first.'),
(36, 'Такой колонки нет.', 'There is no such column.'),
(37, 'Фильтр сейчас недоступен.', 'The filter is not available now.'),
(38, 'Слишком длинная фраза, скажите короче.', 'The phrase is too long, please say it shorter.'),
(39, 'Нет вещей, которые можно получить или отклонить.', 'There are no things to receive or refuse.'),
(40, 'Выделить всё можно только в таблице без папок.', 'Everything can be selected only in the table without folders.'),
(41, 'Дата начала не может быть позже текущей даты.', 'The start date cannot be later than the current date.'),
(42, 'Ничего не найдено: дата окончания раньше текущей или от этого отправителя ничего нет.', 'Nothing found: the end date is before the current date, or nothing came from this sender.'),
(43, 'Этому получателю ничего не отправлено.', 'Nothing was sent to this receiver.');
